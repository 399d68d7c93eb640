using System.Drawing;
using System.Windows.Forms;

namespace Steps
{
    public partial class AdapterPlcWnd : Form
    {
        /// <summary>
        /// Designer-generated layout; layout is suspended until every control is configured.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdapterPlcWnd));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle19 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle20 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle21 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle22 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle23 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle24 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle25 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle26 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle27 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle28 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle29 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle30 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle31 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle32 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle33 = new DataGridViewCellStyle();
            this.panel = new Panel();
            this.panelPlc = new Panel();
            this.lblPlcList = new DevComponents.DotNetBar.LabelX();
            this.advTree1 = new DevComponents.AdvTree.AdvTree();
            this.MenuStripPlc = new ContextMenuStrip(this.components);
            this.PlcMenuItemAdd = new ToolStripMenuItem();
            this.PlcMenuItemDelete = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.PlcMenuItemCopy = new ToolStripMenuItem();
            this.PlcMenuItemPaste = new ToolStripMenuItem();
            this.PlcMenuItemNextLine = new ToolStripMenuItem();
            this.toolStripSeparator14 = new ToolStripSeparator();
            this.PlcMenuItemClear = new ToolStripMenuItem();
            this.imageList = new ImageList(this.components);
            this.Plc1 = new DevComponents.AdvTree.Node();
            this.Plc2 = new DevComponents.AdvTree.Node();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.panelBody = new Panel();
            this.superTabControl = new DevComponents.DotNetBar.SuperTabControl();
            this.tabPanelPlcRead = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panelRead = new Panel();
            this.panelRead1 = new Panel();
            this.dataGridViewMsg = new CommonCtrl.DataGridViewNF();
            this.colMsgIndex = new DataGridViewTextBoxColumn();
            this.colMsgName = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colMsgFill = new DataGridViewTextBoxColumn();
            this.MenuStripMsg = new ContextMenuStrip(this.components);
            this.MenuItemInsertDown = new ToolStripMenuItem();
            this.MenuItemInsertUp = new ToolStripMenuItem();
            this.MenuItemDelete = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.MenuItemCopy = new ToolStripMenuItem();
            this.MenuItemPaste = new ToolStripMenuItem();
            this.MenuItemNextLine = new ToolStripMenuItem();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.MenuItemClear = new ToolStripMenuItem();
            this.panelRead2 = new Panel();
            this.panelCustom = new Panel();
            this.groupBoxFixedStrValidate = new GroupBox();
            this.dataGridViewFixedStrValidate = new CommonCtrl.DataGridViewNF();
            this.colValidateIndex = new DataGridViewTextBoxColumn();
            this.colValidateCount = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colValidateCmdOption = new DataGridViewComboBoxColumn();
            this.colValidateInputType = new DataGridViewComboBoxColumn();
            this.colValidateCharStr = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colValidateFill = new DataGridViewTextBoxColumn();
            this.MenuStripSpcValidate = new ContextMenuStrip(this.components);
            this.SpcValidateMenuItemInsertDown = new ToolStripMenuItem();
            this.SpcValidateMenuItemInsertUp = new ToolStripMenuItem();
            this.SpcValidateMenuItemDelete = new ToolStripMenuItem();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.SpcValidateMenuItemCopy = new ToolStripMenuItem();
            this.SpcValidateMenuItemPaste = new ToolStripMenuItem();
            this.SpcValidateMenuItemNextLine = new ToolStripMenuItem();
            this.toolStripSeparator9 = new ToolStripSeparator();
            this.SpcValidateMenuItemClear = new ToolStripMenuItem();
            this.groupBoxJumpHeadInfo = new GroupBox();
            this.txtJumpCharStr = new CommonCtrl.LimitTextBox();
            this.txtJumpLen = new CommonCtrl.LimitTextBox();
            this.llbJumpCharStr = new DevComponents.DotNetBar.LabelX();
            this.lblJumpType = new DevComponents.DotNetBar.LabelX();
            this.lblJumpLen = new DevComponents.DotNetBar.LabelX();
            this.comboBoxJumpType = new ComboBox();
            this.txtResLen = new CommonCtrl.LimitTextBox();
            this.txtContentFormatBuf = new CommonCtrl.LimitTextBox();
            this.lblResLen = new DevComponents.DotNetBar.LabelX();
            this.lblContentFormatBuf = new DevComponents.DotNetBar.LabelX();
            this.comboBoxCommTxRxMode = new ComboBox();
            this.comboBoxStringInput = new ComboBox();
            this.lblStringInputType = new DevComponents.DotNetBar.LabelX();
            this.lblCommTxRxMode = new DevComponents.DotNetBar.LabelX();
            this.comboBoxDataContentFormat = new ComboBox();
            this.lblDataContentFormat = new DevComponents.DotNetBar.LabelX();
            this.lblResTail = new DevComponents.DotNetBar.LabelX();
            this.lblResHead = new DevComponents.DotNetBar.LabelX();
            this.lblReqData = new DevComponents.DotNetBar.LabelX();
            this.txtResTail = new CommonCtrl.LimitTextBox();
            this.txtResHead = new CommonCtrl.LimitTextBox();
            this.txtReqData = new CommonCtrl.LimitTextBox();
            this.panelSpecify = new Panel();
            this.splitContainer2 = new SplitContainer();
            this.comboBoxFunType = new ComboBox();
            this.lblFunType = new DevComponents.DotNetBar.LabelX();
            this.lblRegBitAddr = new DevComponents.DotNetBar.LabelX();
            this.txtRegBitAddr = new CommonCtrl.LimitTextBox();
            this.txtRegAddr = new CommonCtrl.LimitTextBox();
            this.lblRegCount = new DevComponents.DotNetBar.LabelX();
            this.lblRegAddr = new DevComponents.DotNetBar.LabelX();
            this.txtRegCount = new CommonCtrl.LimitTextBox();
            this.dataGridViewFiexdSingle = new CommonCtrl.DataGridViewNF();
            this.colSpcSigIndex = new DataGridViewTextBoxColumn();
            this.colSpcSigName = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colSpcSigLevel = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colSpcSigFactor = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colSpcSigOffset = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colSpcSigDataType = new DataGridViewComboBoxColumn();
            this.colSpcSigUnit = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colSpcHidden = new DataGridViewComboBoxColumn();
            this.colSpcSigFill = new DataGridViewTextBoxColumn();
            this.MenuStripSpcSignal = new ContextMenuStrip(this.components);
            this.SpcSignalMenuItemInsertDown = new ToolStripMenuItem();
            this.SpcSignalMenuItemInsertUp = new ToolStripMenuItem();
            this.SpcSignalMenuItemDelete = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.SpcSignalMenuItemCopy = new ToolStripMenuItem();
            this.SpcSignalMenuItemPaste = new ToolStripMenuItem();
            this.SpcSignalMenuItemNextLine = new ToolStripMenuItem();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.SpcSignalMenuItemColCopy = new ToolStripMenuItem();
            this.SpcSignalMenuItemColPaste = new ToolStripMenuItem();
            this.toolStripSeparator17 = new ToolStripSeparator();
            this.SpcSignalMenuItemHidden = new ToolStripMenuItem();
            this.SpcSignalMenuItemYes = new ToolStripMenuItem();
            this.SpcSignalMenuItemNo = new ToolStripMenuItem();
            this.toolStripSeparator18 = new ToolStripSeparator();
            this.SpcSignalMenuItemClear = new ToolStripMenuItem();
            this.dataGridViewSignal = new CommonCtrl.DataGridViewNF();
            this.colIndex = new DataGridViewTextBoxColumn();
            this.colName = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colLevelIndex = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colStart = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colLen = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colOrder = new DataGridViewComboBoxColumn();
            this.colDataFormat = new DataGridViewComboBoxColumn();
            this.colFactor = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colOffset = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colUnit = new DataGridViewTextBoxColumn();
            this.colSigned = new DataGridViewComboBoxColumn();
            this.colHidden = new DataGridViewComboBoxColumn();
            this.colSpecifyParseType = new DataGridViewTextBoxColumn();
            this.colMin = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colMax = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colFill = new DataGridViewTextBoxColumn();
            this.MenuStripSignal = new ContextMenuStrip(this.components);
            this.SignalMenuItemInsertDown = new ToolStripMenuItem();
            this.SignalMenuItemInsertUp = new ToolStripMenuItem();
            this.SignalMenuItemDelete = new ToolStripMenuItem();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.SignalMenuItemCopy = new ToolStripMenuItem();
            this.SignalMenuItemPaste = new ToolStripMenuItem();
            this.SignalMenuItemNextLine = new ToolStripMenuItem();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.SignalMenuItemColCopy = new ToolStripMenuItem();
            this.SignalMenuItemColPaste = new ToolStripMenuItem();
            this.toolStripSeparator15 = new ToolStripSeparator();
            this.SignalMenuItemSigned = new ToolStripMenuItem();
            this.MenuItemSigned = new ToolStripMenuItem();
            this.MenuItemUnsigned = new ToolStripMenuItem();
            this.SignalMenuItemOrder = new ToolStripMenuItem();
            this.MenuItemBig = new ToolStripMenuItem();
            this.MenuItemLittle = new ToolStripMenuItem();
            this.SignalMenuItemHidden = new ToolStripMenuItem();
            this.SignalMenuItemYes = new ToolStripMenuItem();
            this.SiganlMenuItemNo = new ToolStripMenuItem();
            this.toolStripSeparator16 = new ToolStripSeparator();
            this.SignalMenuItemClear = new ToolStripMenuItem();
            this.tabItemPlcRead = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPanelTriColor = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panelTriColor = new Panel();
            this.panelTriColor1 = new Panel();
            this.dataGridViewTriColorLightInfo = new CommonCtrl.DataGridViewNF();
            this.colTriColorIndex = new DataGridViewTextBoxColumn();
            this.colTriColorLevelIndex = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colTriColorZwj = new DataGridViewTextBoxColumn();
            this.colTriColorFill = new DataGridViewTextBoxColumn();
            this.MenuStripLed = new ContextMenuStrip(this.components);
            this.LedMenuItemInsertDown = new ToolStripMenuItem();
            this.LedMenuItemInsertUp = new ToolStripMenuItem();
            this.LedMenuItemDelete = new ToolStripMenuItem();
            this.toolStripSeparator10 = new ToolStripSeparator();
            this.LedMenuItemCopy = new ToolStripMenuItem();
            this.LedMenuItemPaste = new ToolStripMenuItem();
            this.LedMenuItemNextLine = new ToolStripMenuItem();
            this.toolStripSeparator11 = new ToolStripSeparator();
            this.LedMenuItemClear = new ToolStripMenuItem();
            this.panelTriColor2 = new Panel();
            this.tabItemTriColor = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPanelPlcWrite = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panelWrite = new Panel();
            this.panelWriteBody = new Panel();
            this.tabItemPlcWrite = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPanelFolTemp = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panelFolTemp = new Panel();
            this.panelFolTemp1 = new Panel();
            this.dataGridViewAuxChlFollowTempInfo = new CommonCtrl.DataGridViewNF();
            this.colFolTempIndex = new DataGridViewTextBoxColumn();
            this.colFolTempZwj = new DataGridViewTextBoxColumn();
            this.colFolTempChlID = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colFolTempAuxID = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colFolTempLevel = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colFolTempFill = new DataGridViewTextBoxColumn();
            this.MenuStripTempFollow = new ContextMenuStrip(this.components);
            this.TempFollowMenuItemInsertDown = new ToolStripMenuItem();
            this.TempFollowMenuItemInsertUp = new ToolStripMenuItem();
            this.TempFollowMenuItemDelete = new ToolStripMenuItem();
            this.toolStripSeparator12 = new ToolStripSeparator();
            this.TempFollowMenuItemCopy = new ToolStripMenuItem();
            this.TempFollowMenuItemPaste = new ToolStripMenuItem();
            this.TempFollowMenuItemNextLine = new ToolStripMenuItem();
            this.toolStripSeparator13 = new ToolStripSeparator();
            this.TempFollowMenuItemClear = new ToolStripMenuItem();
            this.panelFolTemp2 = new Panel();
            this.tabItemFolTemp = new DevComponents.DotNetBar.SuperTabItem();
            this.toolTip1 = new ToolTip(this.components);
            this.panel.SuspendLayout();
            this.panelPlc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTree1)).BeginInit();
            this.MenuStripPlc.SuspendLayout();
            this.panelBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl)).BeginInit();
            this.superTabControl.SuspendLayout();
            this.tabPanelPlcRead.SuspendLayout();
            this.panelRead.SuspendLayout();
            this.panelRead1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMsg)).BeginInit();
            this.MenuStripMsg.SuspendLayout();
            this.panelRead2.SuspendLayout();
            this.panelCustom.SuspendLayout();
            this.groupBoxFixedStrValidate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFixedStrValidate)).BeginInit();
            this.MenuStripSpcValidate.SuspendLayout();
            this.groupBoxJumpHeadInfo.SuspendLayout();
            this.panelSpecify.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFiexdSingle)).BeginInit();
            this.MenuStripSpcSignal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSignal)).BeginInit();
            this.MenuStripSignal.SuspendLayout();
            this.tabPanelTriColor.SuspendLayout();
            this.panelTriColor.SuspendLayout();
            this.panelTriColor1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTriColorLightInfo)).BeginInit();
            this.MenuStripLed.SuspendLayout();
            this.tabPanelPlcWrite.SuspendLayout();
            this.panelWrite.SuspendLayout();
            this.tabPanelFolTemp.SuspendLayout();
            this.panelFolTemp.SuspendLayout();
            this.panelFolTemp1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAuxChlFollowTempInfo)).BeginInit();
            this.MenuStripTempFollow.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.BackColor = SystemColors.Control;
            this.panel.Controls.Add(this.panelPlc);
            this.panel.Controls.Add(this.panelBody);
            this.panel.Dock = DockStyle.Fill;
            this.panel.Location = new Point(0, 0);
            this.panel.Margin = new Padding(0);
            this.panel.Name = "panel";
            this.panel.Size = new Size(820, 622);
            this.panel.TabIndex = 72;
            // 
            // panelPlc
            // 
            this.panelPlc.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.panelPlc.BackColor = SystemColors.Control;
            this.panelPlc.Controls.Add(this.lblPlcList);
            this.panelPlc.Controls.Add(this.advTree1);
            this.panelPlc.Location = new Point(0, 1);
            this.panelPlc.Name = "panelPlc";
            this.panelPlc.Size = new Size(80, 621);
            this.panelPlc.TabIndex = 200;
            // 
            // lblPlcList
            // 
            this.lblPlcList.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblPlcList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPlcList.ForeColor = SystemColors.ControlText;
            this.lblPlcList.Location = new Point(1, 1);
            this.lblPlcList.Name = "lblPlcList";
            this.lblPlcList.Size = new Size(78, 24);
            this.lblPlcList.TabIndex = 209;
            this.lblPlcList.Text = "PLC列表";
            this.lblPlcList.TextAlignment = StringAlignment.Center;
            this.lblPlcList.WordWrap = true;
            // 
            // advTree1
            // 
            this.advTree1.AccessibleRole = AccessibleRole.Outline;
            this.advTree1.AllowDrop = true;
            this.advTree1.AllowExternalDrop = false;
            this.advTree1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.advTree1.BackColor = Color.WhiteSmoke;
            this.advTree1.BackgroundStyle.Class = "TreeBorderKey";
            this.advTree1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advTree1.ContextMenuStrip = this.MenuStripPlc;
            this.advTree1.Cursor = Cursors.Default;
            this.advTree1.DragDropEnabled = false;
            this.advTree1.DragDropNodeCopyEnabled = false;
            this.advTree1.ExpandWidth = 8;
            this.advTree1.ForeColor = SystemColors.ControlText;
            this.advTree1.HScrollBarVisible = false;
            this.advTree1.ImageList = this.imageList;
            this.advTree1.Location = new Point(1, 26);
            this.advTree1.Name = "advTree1";
            this.advTree1.Nodes.AddRange(new DevComponents.AdvTree.Node[] { this.Plc1, this.Plc2 });
            this.advTree1.NodesConnector = this.nodeConnector1;
            this.advTree1.NodeSpacing = 5;
            this.advTree1.NodeStyle = this.elementStyle1;
            this.advTree1.NodeStyleMouseOver = this.elementStyle2;
            this.advTree1.NodeStyleSelected = this.elementStyle2;
            this.advTree1.PathSeparator = ";";
            this.advTree1.Size = new Size(78, 595);
            this.advTree1.Styles.Add(this.elementStyle1);
            this.advTree1.Styles.Add(this.elementStyle2);
            this.advTree1.TabIndex = 78;
            this.advTree1.Text = "advTree1";
            this.advTree1.NodeMouseEnter += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.advTree1_NodeMouseEnter);
            this.advTree1.NodeClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.advTree1_NodeClick);
            this.advTree1.SelectedIndexChanged += new System.EventHandler(this.advTree1_SelectedIndexChanged);
            // 
            // MenuStripPlc
            // 
            this.MenuStripPlc.BackColor = SystemColors.Window;
            this.MenuStripPlc.Items.AddRange(new ToolStripItem[] {
            this.PlcMenuItemAdd,
            this.PlcMenuItemDelete,
            this.toolStripSeparator2,
            this.PlcMenuItemCopy,
            this.PlcMenuItemPaste,
            this.PlcMenuItemNextLine,
            this.toolStripSeparator14,
            this.PlcMenuItemClear});
            this.MenuStripPlc.Name = "contextMenuStrip1";
            this.MenuStripPlc.Size = new Size(170, 148);
            this.MenuStripPlc.Opening += new System.ComponentModel.CancelEventHandler(this.MenuStripPlc_Opening);
            // 
            // PlcMenuItemAdd
            // 
            this.PlcMenuItemAdd.Name = "PlcMenuItemAdd";
            this.PlcMenuItemAdd.Size = new Size(169, 22);
            this.PlcMenuItemAdd.Text = "添加";
            this.PlcMenuItemAdd.Click += new System.EventHandler(this.PlcMenuItemAdd_Click);
            // 
            // PlcMenuItemDelete
            // 
            this.PlcMenuItemDelete.Name = "PlcMenuItemDelete";
            this.PlcMenuItemDelete.Size = new Size(169, 22);
            this.PlcMenuItemDelete.Text = "删除";
            this.PlcMenuItemDelete.Click += new System.EventHandler(this.PlcMenuItemDelete_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(166, 6);
            // 
            // PlcMenuItemCopy
            // 
            this.PlcMenuItemCopy.Name = "PlcMenuItemCopy";
            this.PlcMenuItemCopy.Size = new Size(169, 22);
            this.PlcMenuItemCopy.Text = "复制";
            this.PlcMenuItemCopy.Click += new System.EventHandler(this.PlcMenuItemCopy_Click);
            // 
            // PlcMenuItemPaste
            // 
            this.PlcMenuItemPaste.Name = "PlcMenuItemPaste";
            this.PlcMenuItemPaste.Size = new Size(169, 22);
            this.PlcMenuItemPaste.Text = "粘贴";
            this.PlcMenuItemPaste.Click += new System.EventHandler(this.PlcMenuItemPaste_Click);
            // 
            // PlcMenuItemNextLine
            // 
            this.PlcMenuItemNextLine.Name = "PlcMenuItemNextLine";
            this.PlcMenuItemNextLine.Size = new Size(169, 22);
            this.PlcMenuItemNextLine.Text = "粘贴至下一个PLC";
            this.PlcMenuItemNextLine.Click += new System.EventHandler(this.PlcMenuItemNextLine_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new Size(166, 6);
            // 
            // PlcMenuItemClear
            // 
            this.PlcMenuItemClear.Name = "PlcMenuItemClear";
            this.PlcMenuItemClear.Size = new Size(169, 22);
            this.PlcMenuItemClear.Text = "清空";
            this.PlcMenuItemClear.Click += new System.EventHandler(this.PlcMenuItemClear_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = Color.Transparent;
            this.imageList.Images.SetKeyName(0, "OnlineClose");
            this.imageList.Images.SetKeyName(1, "OnlineOpen");
            // 
            // Plc1
            // 
            this.Plc1.Expanded = true;
            this.Plc1.ExpandVisibility = DevComponents.AdvTree.eNodeExpandVisibility.Hidden;
            this.Plc1.ImageIndex = 0;
            this.Plc1.Name = "Plc1";
            this.Plc1.Text = "PLC1";
            // 
            // Plc2
            // 
            this.Plc2.Expanded = true;
            this.Plc2.ExpandVisibility = DevComponents.AdvTree.eNodeExpandVisibility.Hidden;
            this.Plc2.ImageIndex = 0;
            this.Plc2.Name = "Plc2";
            this.Plc2.Text = "PLC2";
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = SystemColors.ControlText;
            // 
            // elementStyle2
            // 
            this.elementStyle2.BackColor = Color.Gold;
            this.elementStyle2.BackColor2 = Color.Bisque;
            this.elementStyle2.BackColorGradientAngle = 90;
            this.elementStyle2.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle2.Name = "elementStyle2";
            this.elementStyle2.TextColor = Color.Black;
            // 
            // panelBody
            // 
            this.panelBody.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelBody.BackColor = SystemColors.Control;
            this.panelBody.Controls.Add(this.superTabControl);
            this.panelBody.Location = new Point(79, 1);
            this.panelBody.Margin = new Padding(0);
            this.panelBody.Name = "panelBody";
            this.panelBody.Size = new Size(740, 618);
            this.panelBody.TabIndex = 201;
            // 
            // superTabControl
            // 
            this.superTabControl.ControlBox.CanCustomize = false;
            this.superTabControl.ControlBox.CloseBox.CanCustomize = false;
            this.superTabControl.ControlBox.CloseBox.Name = "";
            this.superTabControl.ControlBox.MenuBox.CanCustomize = false;
            this.superTabControl.ControlBox.MenuBox.Name = "";
            this.superTabControl.ControlBox.Name = "";
            this.superTabControl.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControl.ControlBox.MenuBox,
            this.superTabControl.ControlBox.CloseBox});
            this.superTabControl.ControlBox.Visible = false;
            this.superTabControl.Controls.Add(this.tabPanelPlcRead);
            this.superTabControl.Controls.Add(this.tabPanelTriColor);
            this.superTabControl.Controls.Add(this.tabPanelPlcWrite);
            this.superTabControl.Controls.Add(this.tabPanelFolTemp);
            this.superTabControl.Dock = DockStyle.Fill;
            this.superTabControl.Location = new Point(0, 0);
            this.superTabControl.Name = "superTabControl";
            this.superTabControl.ReorderTabsEnabled = true;
            this.superTabControl.SelectedTabFont = new Font("宋体", 9F, FontStyle.Bold);
            this.superTabControl.SelectedTabIndex = 0;
            this.superTabControl.Size = new Size(740, 618);
            this.superTabControl.TabFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.superTabControl.TabHorizontalSpacing = 15;
            this.superTabControl.TabIndex = 1;
            this.superTabControl.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabItemPlcRead,
            this.tabItemPlcWrite,
            this.tabItemTriColor,
            this.tabItemFolTemp});
            this.superTabControl.TabVerticalSpacing = 3;
            this.superTabControl.Text = "superTabControl1";
            this.superTabControl.SelectedTabChanged += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.superTabControl_SelectedTabChanged);
            // 
            // tabPanelPlcRead
            // 
            this.tabPanelPlcRead.Controls.Add(this.panelRead);
            this.tabPanelPlcRead.Dock = DockStyle.Fill;
            this.tabPanelPlcRead.Location = new Point(0, 26);
            this.tabPanelPlcRead.Name = "tabPanelPlcRead";
            this.tabPanelPlcRead.Padding = new Padding(1);
            this.tabPanelPlcRead.Size = new Size(740, 592);
            this.tabPanelPlcRead.TabIndex = 0;
            this.tabPanelPlcRead.TabItem = this.tabItemPlcRead;
            // 
            // panelRead
            // 
            this.panelRead.BackColor = SystemColors.Window;
            this.panelRead.Controls.Add(this.panelRead1);
            this.panelRead.Controls.Add(this.panelRead2);
            this.panelRead.Dock = DockStyle.Fill;
            this.panelRead.Location = new Point(1, 1);
            this.panelRead.Margin = new Padding(0);
            this.panelRead.Name = "panelRead";
            this.panelRead.Size = new Size(738, 590);
            this.panelRead.TabIndex = 73;
            // 
            // panelRead1
            // 
            this.panelRead1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.panelRead1.BorderStyle = BorderStyle.FixedSingle;
            this.panelRead1.Controls.Add(this.dataGridViewMsg);
            this.panelRead1.Location = new Point(3, 3);
            this.panelRead1.Name = "panelRead1";
            this.panelRead1.Size = new Size(150, 584);
            this.panelRead1.TabIndex = 76;
            // 
            // dataGridViewMsg
            // 
            this.dataGridViewMsg.AllowUserToAddRows = false;
            this.dataGridViewMsg.AllowUserToDeleteRows = false;
            this.dataGridViewMsg.AllowUserToResizeRows = false;
            this.dataGridViewMsg.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewMsg.BackgroundColor = SystemColors.Window;
            this.dataGridViewMsg.bIntervalColor = false;
            this.dataGridViewMsg.bNeedDisableGray = false;
            this.dataGridViewMsg.BorderStyle = BorderStyle.None;
            this.dataGridViewMsg.bWhetherWrap = DataGridViewTriState.True;
            this.dataGridViewMsg.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dataGridViewMsg.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle1.Font = new Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridViewMsg.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewMsg.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewMsg.Columns.AddRange(new DataGridViewColumn[] {
            this.colMsgIndex,
            this.colMsgName,
            this.colMsgFill});
            this.dataGridViewMsg.ContextMenuStrip = this.MenuStripMsg;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle2.SelectionForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dataGridViewMsg.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewMsg.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dataGridViewMsg.EnableCellValueChanged = true;
            this.dataGridViewMsg.EnableHeadersVisualStyles = false;
            this.dataGridViewMsg.Font = new Font("微软雅黑", 9F);
            this.dataGridViewMsg.GridColor = Color.FromArgb(208, 215, 229);
            this.dataGridViewMsg.Location = new Point(1, 1);
            this.dataGridViewMsg.Name = "dataGridViewMsg";
            this.dataGridViewMsg.ReDrawHead = false;
            this.dataGridViewMsg.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle3.SelectionForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dataGridViewMsg.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewMsg.RowHeadersVisible = false;
            this.dataGridViewMsg.RowHeadersWidth = 20;
            this.dataGridViewMsg.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewMsg.RowTemplate.Height = 25;
            this.dataGridViewMsg.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewMsg.Size = new Size(146, 580);
            this.dataGridViewMsg.TabIndex = 72;
            this.dataGridViewMsg.VirtualMode = true;
            this.dataGridViewMsg.CellClick += new DataGridViewCellEventHandler(this.dataGridViewMsg_CellClick);
            this.dataGridViewMsg.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridViewMsg_CellValueChanged);
            this.dataGridViewMsg.CellValueNeeded += new DataGridViewCellValueEventHandler(this.dataGridViewMsg_CellValueNeeded);
            this.dataGridViewMsg.CellValuePushed += new DataGridViewCellValueEventHandler(this.dataGridViewMsg_CellValuePushed);
            this.dataGridViewMsg.DataError += new DataGridViewDataErrorEventHandler(this.dataGridViewMsg_DataError);
            this.dataGridViewMsg.Scroll += new ScrollEventHandler(this.dataGridViewMsg_Scroll);
            // 
            // colMsgIndex
            // 
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colMsgIndex.DefaultCellStyle = dataGridViewCellStyle4;
            this.colMsgIndex.HeaderText = "#";
            this.colMsgIndex.Name = "colMsgIndex";
            this.colMsgIndex.ReadOnly = true;
            this.colMsgIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colMsgIndex.Width = 40;
            // 
            // colMsgName
            // 
            this.colMsgName.HeaderText = "消息";
            this.colMsgName.Name = "colMsgName";
            this.colMsgName.Resizable = DataGridViewTriState.True;
            this.colMsgName.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colMsgFill
            // 
            this.colMsgFill.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colMsgFill.HeaderText = "";
            this.colMsgFill.Name = "colMsgFill";
            this.colMsgFill.ReadOnly = true;
            this.colMsgFill.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // MenuStripMsg
            // 
            this.MenuStripMsg.Items.AddRange(new ToolStripItem[] {
            this.MenuItemInsertDown,
            this.MenuItemInsertUp,
            this.MenuItemDelete,
            this.toolStripSeparator1,
            this.MenuItemCopy,
            this.MenuItemPaste,
            this.MenuItemNextLine,
            this.toolStripSeparator5,
            this.MenuItemClear});
            this.MenuStripMsg.Name = "contextMenuStrip1";
            this.MenuStripMsg.Size = new Size(240, 170);
            this.MenuStripMsg.Opening += new System.ComponentModel.CancelEventHandler(this.MenuStripMsg_Opening);
            // 
            // MenuItemInsertDown
            // 
            this.MenuItemInsertDown.Name = "MenuItemInsertDown";
            this.MenuItemInsertDown.ShortcutKeys = Keys.Control | Keys.W;
            this.MenuItemInsertDown.Size = new Size(239, 22);
            this.MenuItemInsertDown.Text = "向下插入";
            this.MenuItemInsertDown.Click += new System.EventHandler(this.MenuItemInsertDown_Click);
            // 
            // MenuItemInsertUp
            // 
            this.MenuItemInsertUp.Name = "MenuItemInsertUp";
            this.MenuItemInsertUp.ShortcutKeys = Keys.Control | Keys.Q;
            this.MenuItemInsertUp.Size = new Size(239, 22);
            this.MenuItemInsertUp.Text = "向上插入";
            this.MenuItemInsertUp.Click += new System.EventHandler(this.MenuItemInsertUp_Click);
            // 
            // MenuItemDelete
            // 
            this.MenuItemDelete.Name = "MenuItemDelete";
            this.MenuItemDelete.ShortcutKeys = Keys.Control | Keys.D;
            this.MenuItemDelete.Size = new Size(239, 22);
            this.MenuItemDelete.Text = "删除";
            this.MenuItemDelete.Click += new System.EventHandler(this.MenuItemDelete_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(236, 6);
            // 
            // MenuItemCopy
            // 
            this.MenuItemCopy.Name = "MenuItemCopy";
            this.MenuItemCopy.ShortcutKeys = Keys.Control | Keys.C;
            this.MenuItemCopy.Size = new Size(239, 22);
            this.MenuItemCopy.Text = "复制";
            this.MenuItemCopy.Click += new System.EventHandler(this.MenuItemCopy_Click);
            // 
            // MenuItemPaste
            // 
            this.MenuItemPaste.Name = "MenuItemPaste";
            this.MenuItemPaste.ShortcutKeys = Keys.Control | Keys.V;
            this.MenuItemPaste.Size = new Size(239, 22);
            this.MenuItemPaste.Text = "粘贴";
            this.MenuItemPaste.Click += new System.EventHandler(this.MenuItemPaste_Click);
            // 
            // MenuItemNextLine
            // 
            this.MenuItemNextLine.Name = "MenuItemNextLine";
            this.MenuItemNextLine.ShortcutKeys = Keys.Control | Keys.Shift | Keys.V;
            this.MenuItemNextLine.Size = new Size(239, 22);
            this.MenuItemNextLine.Text = "下一行开始粘贴";
            this.MenuItemNextLine.Click += new System.EventHandler(this.MenuItemNextLine_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(236, 6);
            // 
            // MenuItemClear
            // 
            this.MenuItemClear.Name = "MenuItemClear";
            this.MenuItemClear.Size = new Size(239, 22);
            this.MenuItemClear.Text = "清空";
            this.MenuItemClear.Click += new System.EventHandler(this.MenuItemClear_Click);
            // 
            // panelRead2
            // 
            this.panelRead2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelRead2.BorderStyle = BorderStyle.FixedSingle;
            this.panelRead2.Controls.Add(this.panelCustom);
            this.panelRead2.Controls.Add(this.panelSpecify);
            this.panelRead2.Controls.Add(this.dataGridViewFiexdSingle);
            this.panelRead2.Controls.Add(this.dataGridViewSignal);
            this.panelRead2.Location = new Point(158, 3);
            this.panelRead2.Margin = new Padding(0);
            this.panelRead2.Name = "panelRead2";
            this.panelRead2.Size = new Size(577, 584);
            this.panelRead2.TabIndex = 75;
            // 
            // panelCustom
            // 
            this.panelCustom.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panelCustom.BackColor = SystemColors.Control;
            this.panelCustom.Controls.Add(this.groupBoxFixedStrValidate);
            this.panelCustom.Controls.Add(this.groupBoxJumpHeadInfo);
            this.panelCustom.Controls.Add(this.txtResLen);
            this.panelCustom.Controls.Add(this.txtContentFormatBuf);
            this.panelCustom.Controls.Add(this.lblResLen);
            this.panelCustom.Controls.Add(this.lblContentFormatBuf);
            this.panelCustom.Controls.Add(this.comboBoxCommTxRxMode);
            this.panelCustom.Controls.Add(this.comboBoxStringInput);
            this.panelCustom.Controls.Add(this.lblStringInputType);
            this.panelCustom.Controls.Add(this.lblCommTxRxMode);
            this.panelCustom.Controls.Add(this.comboBoxDataContentFormat);
            this.panelCustom.Controls.Add(this.lblDataContentFormat);
            this.panelCustom.Controls.Add(this.lblResTail);
            this.panelCustom.Controls.Add(this.lblResHead);
            this.panelCustom.Controls.Add(this.lblReqData);
            this.panelCustom.Controls.Add(this.txtResTail);
            this.panelCustom.Controls.Add(this.txtResHead);
            this.panelCustom.Controls.Add(this.txtReqData);
            this.panelCustom.Location = new Point(0, 0);
            this.panelCustom.Margin = new Padding(0);
            this.panelCustom.Name = "panelCustom";
            this.panelCustom.Size = new Size(576, 326);
            this.panelCustom.TabIndex = 0;
            // 
            // groupBoxFixedStrValidate
            // 
            this.groupBoxFixedStrValidate.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBoxFixedStrValidate.BackColor = SystemColors.Control;
            this.groupBoxFixedStrValidate.Controls.Add(this.dataGridViewFixedStrValidate);
            this.groupBoxFixedStrValidate.ForeColor = Color.FromArgb(21, 66, 139);
            this.groupBoxFixedStrValidate.Location = new Point(3, 183);
            this.groupBoxFixedStrValidate.Name = "groupBoxFixedStrValidate";
            this.groupBoxFixedStrValidate.Size = new Size(569, 139);
            this.groupBoxFixedStrValidate.TabIndex = 211;
            this.groupBoxFixedStrValidate.TabStop = false;
            this.groupBoxFixedStrValidate.Text = "特殊字符校验设置";
            // 
            // dataGridViewFixedStrValidate
            // 
            this.dataGridViewFixedStrValidate.AllowUserToAddRows = false;
            this.dataGridViewFixedStrValidate.AllowUserToDeleteRows = false;
            this.dataGridViewFixedStrValidate.AllowUserToResizeRows = false;
            this.dataGridViewFixedStrValidate.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewFixedStrValidate.BackgroundColor = SystemColors.Window;
            this.dataGridViewFixedStrValidate.bIntervalColor = false;
            this.dataGridViewFixedStrValidate.bNeedDisableGray = false;
            this.dataGridViewFixedStrValidate.BorderStyle = BorderStyle.None;
            this.dataGridViewFixedStrValidate.bWhetherWrap = DataGridViewTriState.True;
            this.dataGridViewFixedStrValidate.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dataGridViewFixedStrValidate.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle5.Font = new Font("微软雅黑", 9F);
            dataGridViewCellStyle5.ForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle5.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.True;
            this.dataGridViewFixedStrValidate.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewFixedStrValidate.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewFixedStrValidate.Columns.AddRange(new DataGridViewColumn[] {
            this.colValidateIndex,
            this.colValidateCount,
            this.colValidateCmdOption,
            this.colValidateInputType,
            this.colValidateCharStr,
            this.colValidateFill});
            this.dataGridViewFixedStrValidate.ContextMenuStrip = this.MenuStripSpcValidate;
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = SystemColors.Window;
            dataGridViewCellStyle6.Font = new Font("微软雅黑", 9F);
            dataGridViewCellStyle6.ForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle6.SelectionBackColor = Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle6.SelectionForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.False;
            this.dataGridViewFixedStrValidate.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewFixedStrValidate.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dataGridViewFixedStrValidate.EnableCellValueChanged = true;
            this.dataGridViewFixedStrValidate.EnableHeadersVisualStyles = false;
            this.dataGridViewFixedStrValidate.Font = new Font("微软雅黑", 9F);
            this.dataGridViewFixedStrValidate.GridColor = Color.FromArgb(208, 215, 229);
            this.dataGridViewFixedStrValidate.Location = new Point(3, 20);
            this.dataGridViewFixedStrValidate.Name = "dataGridViewFixedStrValidate";
            this.dataGridViewFixedStrValidate.ReDrawHead = false;
            this.dataGridViewFixedStrValidate.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = SystemColors.Control;
            dataGridViewCellStyle7.Font = new Font("微软雅黑", 9F);
            dataGridViewCellStyle7.ForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle7.SelectionBackColor = Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle7.SelectionForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
            this.dataGridViewFixedStrValidate.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewFixedStrValidate.RowHeadersVisible = false;
            this.dataGridViewFixedStrValidate.RowHeadersWidth = 20;
            this.dataGridViewFixedStrValidate.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewFixedStrValidate.RowTemplate.Height = 25;
            this.dataGridViewFixedStrValidate.RowTemplate.Resizable = DataGridViewTriState.False;
            this.dataGridViewFixedStrValidate.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewFixedStrValidate.Size = new Size(563, 112);
            this.dataGridViewFixedStrValidate.TabIndex = 3;
            this.dataGridViewFixedStrValidate.VirtualMode = true;
            this.dataGridViewFixedStrValidate.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridViewFixedStrValidate_CellValueChanged);
            this.dataGridViewFixedStrValidate.CellValueNeeded += new DataGridViewCellValueEventHandler(this.dataGridViewFixedStrValidate_CellValueNeeded);
            this.dataGridViewFixedStrValidate.CellValuePushed += new DataGridViewCellValueEventHandler(this.dataGridViewFixedStrValidate_CellValuePushed);
            this.dataGridViewFixedStrValidate.DataError += new DataGridViewDataErrorEventHandler(this.dataGridViewFixedStrValidate_DataError);
            this.dataGridViewFixedStrValidate.Scroll += new ScrollEventHandler(this.dataGridViewFixedStrValidate_Scroll);
            this.dataGridViewFixedStrValidate.Validating += new System.ComponentModel.CancelEventHandler(this.dataGridViewFixedStrValidate_Validating);
            // 
            // colValidateIndex
            // 
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colValidateIndex.DefaultCellStyle = dataGridViewCellStyle8;
            this.colValidateIndex.HeaderText = "#";
            this.colValidateIndex.Name = "colValidateIndex";
            this.colValidateIndex.ReadOnly = true;
            this.colValidateIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colValidateIndex.Width = 40;
            // 
            // colValidateCount
            // 
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colValidateCount.DefaultCellStyle = dataGridViewCellStyle9;
            this.colValidateCount.HeaderText = "次数";
            this.colValidateCount.Max = 4294967295D;
            this.colValidateCount.MaxInputLength = 8;
            this.colValidateCount.Min = 0D;
            this.colValidateCount.Name = "colValidateCount";
            this.colValidateCount.Resizable = DataGridViewTriState.True;
            this.colValidateCount.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colValidateCount.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            this.colValidateCount.Width = 90;
            // 
            // colValidateCmdOption
            // 
            this.colValidateCmdOption.FlatStyle = FlatStyle.Flat;
            this.colValidateCmdOption.HeaderText = "比较符";
            this.colValidateCmdOption.Name = "colValidateCmdOption";
            this.colValidateCmdOption.Resizable = DataGridViewTriState.True;
            // 
            // colValidateInputType
            // 
            this.colValidateInputType.FlatStyle = FlatStyle.Flat;
            this.colValidateInputType.HeaderText = "字符串输入方式";
            this.colValidateInputType.Name = "colValidateInputType";
            this.colValidateInputType.Width = 120;
            // 
            // colValidateCharStr
            // 
            this.colValidateCharStr.HeaderText = "特殊字符";
            this.colValidateCharStr.Name = "colValidateCharStr";
            this.colValidateCharStr.Resizable = DataGridViewTriState.True;
            this.colValidateCharStr.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colValidateCharStr.Width = 210;
            // 
            // colValidateFill
            // 
            this.colValidateFill.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colValidateFill.HeaderText = "";
            this.colValidateFill.Name = "colValidateFill";
            this.colValidateFill.ReadOnly = true;
            // 
            // MenuStripSpcValidate
            // 
            this.MenuStripSpcValidate.Items.AddRange(new ToolStripItem[] {
            this.SpcValidateMenuItemInsertDown,
            this.SpcValidateMenuItemInsertUp,
            this.SpcValidateMenuItemDelete,
            this.toolStripSeparator8,
            this.SpcValidateMenuItemCopy,
            this.SpcValidateMenuItemPaste,
            this.SpcValidateMenuItemNextLine,
            this.toolStripSeparator9,
            this.SpcValidateMenuItemClear});
            this.MenuStripSpcValidate.Name = "MenuStripSignal";
            this.MenuStripSpcValidate.Size = new Size(240, 170);
            this.MenuStripSpcValidate.Opening += new System.ComponentModel.CancelEventHandler(this.MenuStripSpcValidate_Opening);
            // 
            // SpcValidateMenuItemInsertDown
            // 
            this.SpcValidateMenuItemInsertDown.Name = "SpcValidateMenuItemInsertDown";
            this.SpcValidateMenuItemInsertDown.ShortcutKeys = Keys.Control | Keys.W;
            this.SpcValidateMenuItemInsertDown.Size = new Size(239, 22);
            this.SpcValidateMenuItemInsertDown.Text = "向下插入";
            this.SpcValidateMenuItemInsertDown.Click += new System.EventHandler(this.SpcValidateMenuItemInsertDown_Click);
            // 
            // SpcValidateMenuItemInsertUp
            // 
            this.SpcValidateMenuItemInsertUp.Name = "SpcValidateMenuItemInsertUp";
            this.SpcValidateMenuItemInsertUp.ShortcutKeys = Keys.Control | Keys.Q;
            this.SpcValidateMenuItemInsertUp.Size = new Size(239, 22);
            this.SpcValidateMenuItemInsertUp.Text = "向上插入";
            this.SpcValidateMenuItemInsertUp.Click += new System.EventHandler(this.SpcValidateMenuItemInsertUp_Click);
            // 
            // SpcValidateMenuItemDelete
            // 
            this.SpcValidateMenuItemDelete.Name = "SpcValidateMenuItemDelete";
            this.SpcValidateMenuItemDelete.ShortcutKeys = Keys.Control | Keys.D;
            this.SpcValidateMenuItemDelete.Size = new Size(239, 22);
            this.SpcValidateMenuItemDelete.Text = "删除";
            this.SpcValidateMenuItemDelete.Click += new System.EventHandler(this.SpcValidateMenuItemDelete_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new Size(236, 6);
            // 
            // SpcValidateMenuItemCopy
            // 
            this.SpcValidateMenuItemCopy.Name = "SpcValidateMenuItemCopy";
            this.SpcValidateMenuItemCopy.ShortcutKeys = Keys.Control | Keys.C;
            this.SpcValidateMenuItemCopy.Size = new Size(239, 22);
            this.SpcValidateMenuItemCopy.Text = "复制";
            this.SpcValidateMenuItemCopy.Click += new System.EventHandler(this.SpcValidateMenuItemCopy_Click);
            // 
            // SpcValidateMenuItemPaste
            // 
            this.SpcValidateMenuItemPaste.Name = "SpcValidateMenuItemPaste";
            this.SpcValidateMenuItemPaste.ShortcutKeys = Keys.Control | Keys.V;
            this.SpcValidateMenuItemPaste.Size = new Size(239, 22);
            this.SpcValidateMenuItemPaste.Text = "粘贴";
            this.SpcValidateMenuItemPaste.Click += new System.EventHandler(this.SpcValidateMenuItemPast_Click);
            // 
            // SpcValidateMenuItemNextLine
            // 
            this.SpcValidateMenuItemNextLine.Name = "SpcValidateMenuItemNextLine";
            this.SpcValidateMenuItemNextLine.ShortcutKeys = Keys.Control | Keys.Shift | Keys.V;
            this.SpcValidateMenuItemNextLine.Size = new Size(239, 22);
            this.SpcValidateMenuItemNextLine.Text = "下一行开始粘贴";
            this.SpcValidateMenuItemNextLine.Click += new System.EventHandler(this.SpcValidateMenuItemNextLine_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new Size(236, 6);
            // 
            // SpcValidateMenuItemClear
            // 
            this.SpcValidateMenuItemClear.Name = "SpcValidateMenuItemClear";
            this.SpcValidateMenuItemClear.Size = new Size(239, 22);
            this.SpcValidateMenuItemClear.Text = "清空";
            this.SpcValidateMenuItemClear.Click += new System.EventHandler(this.SpcValidateMenuItemClear_Click);
            // 
            // groupBoxJumpHeadInfo
            // 
            this.groupBoxJumpHeadInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBoxJumpHeadInfo.Controls.Add(this.txtJumpCharStr);
            this.groupBoxJumpHeadInfo.Controls.Add(this.txtJumpLen);
            this.groupBoxJumpHeadInfo.Controls.Add(this.llbJumpCharStr);
            this.groupBoxJumpHeadInfo.Controls.Add(this.lblJumpType);
            this.groupBoxJumpHeadInfo.Controls.Add(this.lblJumpLen);
            this.groupBoxJumpHeadInfo.Controls.Add(this.comboBoxJumpType);
            this.groupBoxJumpHeadInfo.ForeColor = Color.FromArgb(21, 66, 139);
            this.groupBoxJumpHeadInfo.Location = new Point(3, 125);
            this.groupBoxJumpHeadInfo.Name = "groupBoxJumpHeadInfo";
            this.groupBoxJumpHeadInfo.Size = new Size(569, 52);
            this.groupBoxJumpHeadInfo.TabIndex = 210;
            this.groupBoxJumpHeadInfo.TabStop = false;
            this.groupBoxJumpHeadInfo.Text = "包头跳过设置";
            // 
            // txtJumpCharStr
            // 
            this.txtJumpCharStr.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtJumpCharStr.BackColor = Color.FromArgb(254, 240, 158);
            this.txtJumpCharStr.BorderStyle = BorderStyle.FixedSingle;
            this.txtJumpCharStr.Font = new Font("微软雅黑", 9F);
            this.txtJumpCharStr.ForeColor = Color.FromArgb(36, 47, 68);
            this.txtJumpCharStr.Location = new Point(363, 20);
            this.txtJumpCharStr.MaxLength = 100000;
            this.txtJumpCharStr.Name = "txtJumpCharStr";
            this.txtJumpCharStr.Size = new Size(45, 23);
            this.txtJumpCharStr.TabIndex = 209;
            this.txtJumpCharStr.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtJumpCharStr.TextEncode")));
            this.txtJumpCharStr.TextChanged += new System.EventHandler(this.Control_TextChanged);
            // 
            // txtJumpLen
            // 
            this.txtJumpLen.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtJumpLen.BackColor = Color.FromArgb(254, 240, 158);
            this.txtJumpLen.BorderStyle = BorderStyle.FixedSingle;
            this.txtJumpLen.Font = new Font("微软雅黑", 9F);
            this.txtJumpLen.ForeColor = Color.FromArgb(36, 47, 68);
            this.txtJumpLen.Location = new Point(507, 20);
            this.txtJumpLen.Max = 4294967295D;
            this.txtJumpLen.MaxLength = 100000;
            this.txtJumpLen.Min = 0D;
            this.txtJumpLen.Name = "txtJumpLen";
            this.txtJumpLen.Size = new Size(43, 23);
            this.txtJumpLen.TabIndex = 208;
            this.txtJumpLen.TextEncode = null;
            this.txtJumpLen.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            this.txtJumpLen.TextChanged += new System.EventHandler(this.Control_TextChanged);
            // 
            // llbJumpCharStr
            // 
            this.llbJumpCharStr.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.llbJumpCharStr.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.llbJumpCharStr.ForeColor = SystemColors.ControlText;
            this.llbJumpCharStr.Location = new Point(288, 17);
            this.llbJumpCharStr.Name = "llbJumpCharStr";
            this.llbJumpCharStr.Size = new Size(69, 26);
            this.llbJumpCharStr.TabIndex = 207;
            this.llbJumpCharStr.Text = "特殊字符";
            this.llbJumpCharStr.WordWrap = true;
            // 
            // lblJumpType
            // 
            this.lblJumpType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblJumpType.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblJumpType.ForeColor = SystemColors.ControlText;
            this.lblJumpType.Location = new Point(1, 18);
            this.lblJumpType.Name = "lblJumpType";
            this.lblJumpType.Size = new Size(119, 26);
            this.lblJumpType.TabIndex = 205;
            this.lblJumpType.Text = "跳过类型";
            this.lblJumpType.WordWrap = true;
            // 
            // lblJumpLen
            // 
            this.lblJumpLen.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblJumpLen.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblJumpLen.ForeColor = SystemColors.ControlText;
            this.lblJumpLen.Location = new Point(436, 17);
            this.lblJumpLen.Name = "lblJumpLen";
            this.lblJumpLen.Size = new Size(65, 26);
            this.lblJumpLen.TabIndex = 206;
            this.lblJumpLen.Text = "跳过长度";
            this.lblJumpLen.WordWrap = true;
            // 
            // comboBoxJumpType
            // 
            this.comboBoxJumpType.BackColor = SystemColors.Window;
            this.comboBoxJumpType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxJumpType.FlatStyle = FlatStyle.Flat;
            this.comboBoxJumpType.FormattingEnabled = true;
            this.comboBoxJumpType.ItemHeight = 17;
            this.comboBoxJumpType.Location = new Point(122, 20);
            this.comboBoxJumpType.Name = "comboBoxJumpType";
            this.comboBoxJumpType.Size = new Size(139, 25);
            this.comboBoxJumpType.TabIndex = 204;
            this.comboBoxJumpType.SelectedIndexChanged += new System.EventHandler(this.comboBoxJumpType_SelectedIndexChanged);
            this.comboBoxJumpType.TextChanged += new System.EventHandler(this.Control_TextChanged);
            // 
            // txtResLen
            // 
            this.txtResLen.BackColor = Color.FromArgb(254, 240, 158);
            this.txtResLen.BorderStyle = BorderStyle.FixedSingle;
            this.txtResLen.Font = new Font("微软雅黑", 9F);
            this.txtResLen.ForeColor = Color.FromArgb(36, 47, 68);
            this.txtResLen.Location = new Point(125, 94);
            this.txtResLen.MaxLength = 65536;
            this.txtResLen.Name = "txtResLen";
            this.txtResLen.Size = new Size(139, 23);
            this.txtResLen.TabIndex = 89;
            this.txtResLen.TextEncode = null;
            this.txtResLen.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            this.txtResLen.TextChanged += new System.EventHandler(this.Control_TextChanged);
            // 
            // txtContentFormatBuf
            // 
            this.txtContentFormatBuf.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtContentFormatBuf.BackColor = Color.FromArgb(254, 240, 158);
            this.txtContentFormatBuf.BorderStyle = BorderStyle.FixedSingle;
            this.txtContentFormatBuf.Font = new Font("微软雅黑", 9F);
            this.txtContentFormatBuf.ForeColor = Color.FromArgb(36, 47, 68);
            this.txtContentFormatBuf.Location = new Point(439, 94);
            this.txtContentFormatBuf.MaxLength = 100000;
            this.txtContentFormatBuf.Name = "txtContentFormatBuf";
            this.txtContentFormatBuf.Size = new Size(128, 23);
            this.txtContentFormatBuf.TabIndex = 193;
            this.txtContentFormatBuf.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtContentFormatBuf.TextEncode")));
            this.txtContentFormatBuf.TextChanged += new System.EventHandler(this.Control_TextChanged);
            // 
            // lblResLen
            // 
            this.lblResLen.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblResLen.ForeColor = SystemColors.ControlText;
            this.lblResLen.Location = new Point(3, 94);
            this.lblResLen.Name = "lblResLen";
            this.lblResLen.Size = new Size(119, 27);
            this.lblResLen.TabIndex = 205;
            this.lblResLen.Text = "回应帧长(字节)";
            this.lblResLen.WordWrap = true;
            // 
            // lblContentFormatBuf
            // 
            this.lblContentFormatBuf.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblContentFormatBuf.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblContentFormatBuf.ForeColor = SystemColors.ControlText;
            this.lblContentFormatBuf.Location = new Point(291, 94);
            this.lblContentFormatBuf.Name = "lblContentFormatBuf";
            this.lblContentFormatBuf.Size = new Size(142, 27);
            this.lblContentFormatBuf.TabIndex = 194;
            this.lblContentFormatBuf.Text = "回复数据内容格式";
            this.lblContentFormatBuf.WordWrap = true;
            // 
            // comboBoxCommTxRxMode
            // 
            this.comboBoxCommTxRxMode.BackColor = SystemColors.Window;
            this.comboBoxCommTxRxMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxCommTxRxMode.FlatStyle = FlatStyle.Flat;
            this.comboBoxCommTxRxMode.FormattingEnabled = true;
            this.comboBoxCommTxRxMode.Location = new Point(125, 68);
            this.comboBoxCommTxRxMode.Name = "comboBoxCommTxRxMode";
            this.comboBoxCommTxRxMode.Size = new Size(139, 25);
            this.comboBoxCommTxRxMode.TabIndex = 209;
            this.comboBoxCommTxRxMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxCommTxRxMode_SelectedIndexChanged);
            this.comboBoxCommTxRxMode.TextChanged += new System.EventHandler(this.Control_TextChanged);
            // 
            // comboBoxStringInput
            // 
            this.comboBoxStringInput.BackColor = SystemColors.Window;
            this.comboBoxStringInput.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxStringInput.FlatStyle = FlatStyle.Flat;
            this.comboBoxStringInput.FormattingEnabled = true;
            this.comboBoxStringInput.Location = new Point(125, 38);
            this.comboBoxStringInput.Name = "comboBoxStringInput";
            this.comboBoxStringInput.Size = new Size(139, 25);
            this.comboBoxStringInput.TabIndex = 90;
            this.comboBoxStringInput.TextChanged += new System.EventHandler(this.Control_TextChanged);
            // 
            // lblStringInputType
            // 
            this.lblStringInputType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStringInputType.ForeColor = SystemColors.ControlText;
            this.lblStringInputType.Location = new Point(3, 32);
            this.lblStringInputType.Name = "lblStringInputType";
            this.lblStringInputType.Size = new Size(119, 27);
            this.lblStringInputType.TabIndex = 206;
            this.lblStringInputType.Text = "字符串输入方式";
            this.lblStringInputType.WordWrap = true;
            // 
            // lblCommTxRxMode
            // 
            this.lblCommTxRxMode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCommTxRxMode.ForeColor = SystemColors.ControlText;
            this.lblCommTxRxMode.Location = new Point(3, 63);
            this.lblCommTxRxMode.Name = "lblCommTxRxMode";
            this.lblCommTxRxMode.Size = new Size(119, 27);
            this.lblCommTxRxMode.TabIndex = 208;
            this.lblCommTxRxMode.Text = "收发模式";
            this.lblCommTxRxMode.WordWrap = true;
            // 
            // comboBoxDataContentFormat
            // 
            this.comboBoxDataContentFormat.BackColor = SystemColors.Window;
            this.comboBoxDataContentFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxDataContentFormat.FlatStyle = FlatStyle.Flat;
            this.comboBoxDataContentFormat.FormattingEnabled = true;
            this.comboBoxDataContentFormat.Location = new Point(125, 8);
            this.comboBoxDataContentFormat.Name = "comboBoxDataContentFormat";
            this.comboBoxDataContentFormat.Size = new Size(139, 25);
            this.comboBoxDataContentFormat.TabIndex = 208;
            this.comboBoxDataContentFormat.SelectedIndexChanged += new System.EventHandler(this.comboBoxDataContentFormat_SelectedIndexChanged);
            this.comboBoxDataContentFormat.TextChanged += new System.EventHandler(this.Control_TextChanged);
            // 
            // lblDataContentFormat
            // 
            this.lblDataContentFormat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataContentFormat.ForeColor = SystemColors.ControlText;
            this.lblDataContentFormat.Location = new Point(3, 3);
            this.lblDataContentFormat.Name = "lblDataContentFormat";
            this.lblDataContentFormat.Size = new Size(119, 27);
            this.lblDataContentFormat.TabIndex = 207;
            this.lblDataContentFormat.Text = "数据内容类型";
            this.lblDataContentFormat.WordWrap = true;
            // 
            // lblResTail
            // 
            this.lblResTail.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblResTail.ForeColor = SystemColors.ControlText;
            this.lblResTail.Location = new Point(291, 63);
            this.lblResTail.Name = "lblResTail";
            this.lblResTail.Size = new Size(142, 27);
            this.lblResTail.TabIndex = 204;
            this.lblResTail.Text = "回应帧尾(Hex)";
            this.lblResTail.WordWrap = true;
            // 
            // lblResHead
            // 
            this.lblResHead.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblResHead.ForeColor = SystemColors.ControlText;
            this.lblResHead.Location = new Point(291, 32);
            this.lblResHead.Name = "lblResHead";
            this.lblResHead.Size = new Size(142, 27);
            this.lblResHead.TabIndex = 203;
            this.lblResHead.Text = "回应帧头(Hex)";
            this.lblResHead.WordWrap = true;
            // 
            // lblReqData
            // 
            this.lblReqData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblReqData.ForeColor = SystemColors.ControlText;
            this.lblReqData.Location = new Point(291, 3);
            this.lblReqData.Name = "lblReqData";
            this.lblReqData.Size = new Size(142, 27);
            this.lblReqData.TabIndex = 202;
            this.lblReqData.Text = "请求帧数据(Hex)";
            this.lblReqData.WordWrap = true;
            // 
            // txtResTail
            // 
            this.txtResTail.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtResTail.BackColor = Color.FromArgb(254, 240, 158);
            this.txtResTail.BorderStyle = BorderStyle.FixedSingle;
            this.txtResTail.Font = new Font("微软雅黑", 9F);
            this.txtResTail.ForeColor = Color.FromArgb(36, 47, 68);
            this.txtResTail.Location = new Point(439, 65);
            this.txtResTail.MaxLength = 65536;
            this.txtResTail.Name = "txtResTail";
            this.txtResTail.RegexValue = "^[0-9A-Fa-f\\s]+$";
            this.txtResTail.Size = new Size(128, 23);
            this.txtResTail.TabIndex = 87;
            this.txtResTail.TextEncode = null;
            this.txtResTail.TextInputType = CommonCtrl.LimitTextBox.InputType.Regex;
            this.txtResTail.TextChanged += new System.EventHandler(this.txtResTail_TextChanged);
            // 
            // txtResHead
            // 
            this.txtResHead.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtResHead.BackColor = Color.FromArgb(254, 240, 158);
            this.txtResHead.BorderStyle = BorderStyle.FixedSingle;
            this.txtResHead.Font = new Font("微软雅黑", 9F);
            this.txtResHead.ForeColor = Color.FromArgb(36, 47, 68);
            this.txtResHead.Location = new Point(439, 36);
            this.txtResHead.MaxLength = 65536;
            this.txtResHead.Name = "txtResHead";
            this.txtResHead.RegexValue = "^[0-9A-Fa-f\\s]+$";
            this.txtResHead.Size = new Size(128, 23);
            this.txtResHead.TabIndex = 85;
            this.txtResHead.TextEncode = null;
            this.txtResHead.TextInputType = CommonCtrl.LimitTextBox.InputType.Regex;
            this.txtResHead.TextChanged += new System.EventHandler(this.txtResHead_TextChanged);
            // 
            // txtReqData
            // 
            this.txtReqData.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtReqData.BackColor = Color.FromArgb(254, 240, 158);
            this.txtReqData.BorderStyle = BorderStyle.FixedSingle;
            this.txtReqData.Font = new Font("微软雅黑", 9F);
            this.txtReqData.ForeColor = Color.FromArgb(36, 47, 68);
            this.txtReqData.Location = new Point(439, 7);
            this.txtReqData.MaxLength = 65536;
            this.txtReqData.Name = "txtReqData";
            this.txtReqData.RegexValue = "^[0-9A-Fa-f\\s]+$";
            this.txtReqData.Size = new Size(128, 23);
            this.txtReqData.TabIndex = 83;
            this.txtReqData.TextEncode = null;
            this.txtReqData.TextInputType = CommonCtrl.LimitTextBox.InputType.Regex;
            this.txtReqData.TextChanged += new System.EventHandler(this.txtReqData_TextChanged);
            // 
            // panelSpecify
            // 
            this.panelSpecify.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panelSpecify.BackColor = SystemColors.Control;
            this.panelSpecify.Controls.Add(this.splitContainer2);
            this.panelSpecify.Location = new Point(0, 325);
            this.panelSpecify.Margin = new Padding(0);
            this.panelSpecify.Name = "panelSpecify";
            this.panelSpecify.Size = new Size(576, 64);
            this.panelSpecify.TabIndex = 1;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.comboBoxFunType);
            this.splitContainer2.Panel1.Controls.Add(this.lblFunType);
            this.splitContainer2.Panel1.Controls.Add(this.lblRegBitAddr);
            this.splitContainer2.Panel1.Controls.Add(this.txtRegBitAddr);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.txtRegAddr);
            this.splitContainer2.Panel2.Controls.Add(this.lblRegCount);
            this.splitContainer2.Panel2.Controls.Add(this.lblRegAddr);
            this.splitContainer2.Panel2.Controls.Add(this.txtRegCount);
            this.splitContainer2.Size = new Size(576, 64);
            this.splitContainer2.SplitterDistance = 287;
            this.splitContainer2.SplitterWidth = 1;
            this.splitContainer2.TabIndex = 205;
            this.splitContainer2.SizeChanged += new System.EventHandler(this.splitContainer2_SizeChanged);
            // 
            // comboBoxFunType
            // 
            this.comboBoxFunType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.comboBoxFunType.BackColor = SystemColors.Window;
            this.comboBoxFunType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxFunType.FlatStyle = FlatStyle.Flat;
            this.comboBoxFunType.FormattingEnabled = true;
            this.comboBoxFunType.ItemHeight = 17;
            this.comboBoxFunType.Location = new Point(153, 7);
            this.comboBoxFunType.Name = "comboBoxFunType";
            this.comboBoxFunType.Size = new Size(123, 25);
            this.comboBoxFunType.TabIndex = 205;
            this.comboBoxFunType.TextChanged += new System.EventHandler(this.Control_TextChanged);
            // 
            // lblFunType
            // 
            this.lblFunType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFunType.ForeColor = SystemColors.ControlText;
            this.lblFunType.Location = new Point(3, 3);
            this.lblFunType.Name = "lblFunType";
            this.lblFunType.Size = new Size(142, 27);
            this.lblFunType.TabIndex = 201;
            this.lblFunType.Text = "功能码";
            this.lblFunType.WordWrap = true;
            // 
            // lblRegBitAddr
            // 
            this.lblRegBitAddr.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRegBitAddr.ForeColor = SystemColors.ControlText;
            this.lblRegBitAddr.Location = new Point(3, 32);
            this.lblRegBitAddr.Name = "lblRegBitAddr";
            this.lblRegBitAddr.Size = new Size(142, 27);
            this.lblRegBitAddr.TabIndex = 202;
            this.lblRegBitAddr.Text = "寄存器位起始地址";
            this.lblRegBitAddr.WordWrap = true;
            // 
            // txtRegBitAddr
            // 
            this.txtRegBitAddr.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtRegBitAddr.BackColor = Color.FromArgb(254, 240, 158);
            this.txtRegBitAddr.BorderStyle = BorderStyle.FixedSingle;
            this.txtRegBitAddr.Font = new Font("微软雅黑", 9F);
            this.txtRegBitAddr.ForeColor = Color.FromArgb(36, 47, 68);
            this.txtRegBitAddr.Location = new Point(153, 36);
            this.txtRegBitAddr.Max = 2147483647D;
            this.txtRegBitAddr.MaxLength = 11;
            this.txtRegBitAddr.Min = 0D;
            this.txtRegBitAddr.Name = "txtRegBitAddr";
            this.txtRegBitAddr.Size = new Size(123, 23);
            this.txtRegBitAddr.TabIndex = 93;
            this.txtRegBitAddr.TextEncode = null;
            this.txtRegBitAddr.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            this.txtRegBitAddr.TextChanged += new System.EventHandler(this.Control_TextChanged);
            // 
            // txtRegAddr
            // 
            this.txtRegAddr.BackColor = Color.FromArgb(254, 240, 158);
            this.txtRegAddr.BorderStyle = BorderStyle.FixedSingle;
            this.txtRegAddr.Font = new Font("微软雅黑", 9F);
            this.txtRegAddr.ForeColor = Color.FromArgb(36, 47, 68);
            this.txtRegAddr.Location = new Point(153, 7);
            this.txtRegAddr.Max = 2147483647D;
            this.txtRegAddr.MaxLength = 11;
            this.txtRegAddr.Min = 0D;
            this.txtRegAddr.Name = "txtRegAddr";
            this.txtRegAddr.Size = new Size(128, 23);
            this.txtRegAddr.TabIndex = 91;
            this.txtRegAddr.TextEncode = null;
            this.txtRegAddr.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            this.txtRegAddr.TextChanged += new System.EventHandler(this.Control_TextChanged);
            // 
            // lblRegCount
            // 
            this.lblRegCount.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRegCount.ForeColor = SystemColors.ControlText;
            this.lblRegCount.Location = new Point(3, 32);
            this.lblRegCount.Name = "lblRegCount";
            this.lblRegCount.Size = new Size(142, 27);
            this.lblRegCount.TabIndex = 204;
            this.lblRegCount.Text = "读取寄存器个数";
            this.lblRegCount.WordWrap = true;
            // 
            // lblRegAddr
            // 
            this.lblRegAddr.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRegAddr.ForeColor = SystemColors.ControlText;
            this.lblRegAddr.Location = new Point(3, 3);
            this.lblRegAddr.Name = "lblRegAddr";
            this.lblRegAddr.Size = new Size(142, 27);
            this.lblRegAddr.TabIndex = 203;
            this.lblRegAddr.Text = "寄存器起始地址";
            this.lblRegAddr.WordWrap = true;
            // 
            // txtRegCount
            // 
            this.txtRegCount.BackColor = Color.FromArgb(254, 240, 158);
            this.txtRegCount.BorderStyle = BorderStyle.FixedSingle;
            this.txtRegCount.Font = new Font("微软雅黑", 9F);
            this.txtRegCount.ForeColor = Color.FromArgb(36, 47, 68);
            this.txtRegCount.Location = new Point(153, 36);
            this.txtRegCount.Max = 4294967295D;
            this.txtRegCount.MaxLength = 11;
            this.txtRegCount.Min = 0D;
            this.txtRegCount.Name = "txtRegCount";
            this.txtRegCount.Size = new Size(128, 23);
            this.txtRegCount.TabIndex = 95;
            this.txtRegCount.TextEncode = null;
            this.txtRegCount.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            this.txtRegCount.TextChanged += new System.EventHandler(this.Control_TextChanged);
            // 
            // dataGridViewFiexdSingle
            // 
            this.dataGridViewFiexdSingle.AllowUserToAddRows = false;
            this.dataGridViewFiexdSingle.AllowUserToDeleteRows = false;
            this.dataGridViewFiexdSingle.AllowUserToResizeRows = false;
            this.dataGridViewFiexdSingle.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewFiexdSingle.BackgroundColor = SystemColors.Window;
            this.dataGridViewFiexdSingle.bIntervalColor = false;
            this.dataGridViewFiexdSingle.bNeedDisableGray = false;
            this.dataGridViewFiexdSingle.BorderStyle = BorderStyle.None;
            this.dataGridViewFiexdSingle.bWhetherWrap = DataGridViewTriState.True;
            this.dataGridViewFiexdSingle.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dataGridViewFiexdSingle.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle10.Font = new Font("微软雅黑", 9F);
            dataGridViewCellStyle10.ForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle10.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = DataGridViewTriState.True;
            this.dataGridViewFiexdSingle.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewFiexdSingle.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewFiexdSingle.Columns.AddRange(new DataGridViewColumn[] {
            this.colSpcSigIndex,
            this.colSpcSigName,
            this.colSpcSigLevel,
            this.colSpcSigFactor,
            this.colSpcSigOffset,
            this.colSpcSigDataType,
            this.colSpcSigUnit,
            this.colSpcHidden,
            this.colSpcSigFill});
            this.dataGridViewFiexdSingle.ContextMenuStrip = this.MenuStripSpcSignal;
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = SystemColors.Window;
            dataGridViewCellStyle11.Font = new Font("微软雅黑", 9F);
            dataGridViewCellStyle11.ForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle11.SelectionBackColor = Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle11.SelectionForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle11.WrapMode = DataGridViewTriState.False;
            this.dataGridViewFiexdSingle.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewFiexdSingle.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dataGridViewFiexdSingle.EnableCellValueChanged = true;
            this.dataGridViewFiexdSingle.EnableHeadersVisualStyles = false;
            this.dataGridViewFiexdSingle.Font = new Font("微软雅黑", 9F);
            this.dataGridViewFiexdSingle.GridColor = Color.FromArgb(208, 215, 229);
            this.dataGridViewFiexdSingle.Location = new Point(2, 395);
            this.dataGridViewFiexdSingle.Name = "dataGridViewFiexdSingle";
            this.dataGridViewFiexdSingle.ReDrawHead = false;
            this.dataGridViewFiexdSingle.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = SystemColors.Control;
            dataGridViewCellStyle12.Font = new Font("微软雅黑", 9F);
            dataGridViewCellStyle12.ForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle12.SelectionBackColor = Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle12.SelectionForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle12.WrapMode = DataGridViewTriState.True;
            this.dataGridViewFiexdSingle.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridViewFiexdSingle.RowHeadersVisible = false;
            this.dataGridViewFiexdSingle.RowHeadersWidth = 20;
            this.dataGridViewFiexdSingle.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewFiexdSingle.RowTemplate.Height = 25;
            this.dataGridViewFiexdSingle.RowTemplate.Resizable = DataGridViewTriState.False;
            this.dataGridViewFiexdSingle.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewFiexdSingle.Size = new Size(571, 83);
            this.dataGridViewFiexdSingle.TabIndex = 3;
            this.dataGridViewFiexdSingle.VirtualMode = true;
            this.dataGridViewFiexdSingle.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridViewFiexdSingle_CellValueChanged);
            this.dataGridViewFiexdSingle.CellValueNeeded += new DataGridViewCellValueEventHandler(this.dataGridViewFiexdSingle_CellValueNeeded);
            this.dataGridViewFiexdSingle.CellValuePushed += new DataGridViewCellValueEventHandler(this.dataGridViewFiexdSingle_CellValuePushed);
            this.dataGridViewFiexdSingle.DataError += new DataGridViewDataErrorEventHandler(this.dataGridViewFiexdSingle_DataError);
            this.dataGridViewFiexdSingle.Scroll += new ScrollEventHandler(this.dataGridViewFiexdSingle_Scroll);
            this.dataGridViewFiexdSingle.Validating += new System.ComponentModel.CancelEventHandler(this.dataGridViewFiexdSingle_Validating);
            // 
            // colSpcSigIndex
            // 
            dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colSpcSigIndex.DefaultCellStyle = dataGridViewCellStyle13;
            this.colSpcSigIndex.HeaderText = "#";
            this.colSpcSigIndex.Name = "colSpcSigIndex";
            this.colSpcSigIndex.ReadOnly = true;
            this.colSpcSigIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colSpcSigIndex.Width = 40;
            // 
            // colSpcSigName
            // 
            this.colSpcSigName.HeaderText = "名称";
            this.colSpcSigName.Name = "colSpcSigName";
            this.colSpcSigName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colSpcSigName.Width = 120;
            // 
            // colSpcSigLevel
            // 
            dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colSpcSigLevel.DefaultCellStyle = dataGridViewCellStyle14;
            this.colSpcSigLevel.HeaderText = "层号";
            this.colSpcSigLevel.Max = 300D;
            this.colSpcSigLevel.MaxInputLength = 8;
            this.colSpcSigLevel.Min = 1D;
            this.colSpcSigLevel.Name = "colSpcSigLevel";
            this.colSpcSigLevel.Resizable = DataGridViewTriState.True;
            this.colSpcSigLevel.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colSpcSigLevel.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            this.colSpcSigLevel.Width = 70;
            // 
            // colSpcSigFactor
            // 
            this.colSpcSigFactor.HeaderText = "变化比例";
            this.colSpcSigFactor.Name = "colSpcSigFactor";
            this.colSpcSigFactor.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colSpcSigFactor.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            this.colSpcSigFactor.Width = 80;
            // 
            // colSpcSigOffset
            // 
            this.colSpcSigOffset.HeaderText = "偏移量";
            this.colSpcSigOffset.Name = "colSpcSigOffset";
            this.colSpcSigOffset.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colSpcSigOffset.Width = 80;
            // 
            // colSpcSigDataType
            // 
            this.colSpcSigDataType.FlatStyle = FlatStyle.Flat;
            this.colSpcSigDataType.HeaderText = "数据类型";
            this.colSpcSigDataType.Name = "colSpcSigDataType";
            this.colSpcSigDataType.Resizable = DataGridViewTriState.True;
            this.colSpcSigDataType.Width = 75;
            // 
            // colSpcSigUnit
            // 
            this.colSpcSigUnit.HeaderText = "单位";
            this.colSpcSigUnit.Name = "colSpcSigUnit";
            this.colSpcSigUnit.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colSpcHidden
            // 
            this.colSpcHidden.FlatStyle = FlatStyle.Flat;
            this.colSpcHidden.HeaderText = "隐藏";
            this.colSpcHidden.Name = "colSpcHidden";
            // 
            // colSpcSigFill
            // 
            this.colSpcSigFill.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colSpcSigFill.HeaderText = "";
            this.colSpcSigFill.Name = "colSpcSigFill";
            this.colSpcSigFill.ReadOnly = true;
            this.colSpcSigFill.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // MenuStripSpcSignal
            // 
            this.MenuStripSpcSignal.Items.AddRange(new ToolStripItem[] {
            this.SpcSignalMenuItemInsertDown,
            this.SpcSignalMenuItemInsertUp,
            this.SpcSignalMenuItemDelete,
            this.toolStripSeparator3,
            this.SpcSignalMenuItemCopy,
            this.SpcSignalMenuItemPaste,
            this.SpcSignalMenuItemNextLine,
            this.toolStripSeparator7,
            this.SpcSignalMenuItemColCopy,
            this.SpcSignalMenuItemColPaste,
            this.toolStripSeparator17,
            this.SpcSignalMenuItemHidden,
            this.toolStripSeparator18,
            this.SpcSignalMenuItemClear});
            this.MenuStripSpcSignal.Name = "MenuStripSignal";
            this.MenuStripSpcSignal.Size = new Size(240, 248);
            this.MenuStripSpcSignal.Opening += new System.ComponentModel.CancelEventHandler(this.MenuStripSpcSignal_Opening);
            // 
            // SpcSignalMenuItemInsertDown
            // 
            this.SpcSignalMenuItemInsertDown.Name = "SpcSignalMenuItemInsertDown";
            this.SpcSignalMenuItemInsertDown.ShortcutKeys = Keys.Control | Keys.W;
            this.SpcSignalMenuItemInsertDown.Size = new Size(239, 22);
            this.SpcSignalMenuItemInsertDown.Text = "向下插入";
            this.SpcSignalMenuItemInsertDown.Click += new System.EventHandler(this.SpcSignalMenuItemInsertDown_Click);
            // 
            // SpcSignalMenuItemInsertUp
            // 
            this.SpcSignalMenuItemInsertUp.Name = "SpcSignalMenuItemInsertUp";
            this.SpcSignalMenuItemInsertUp.ShortcutKeys = Keys.Control | Keys.Q;
            this.SpcSignalMenuItemInsertUp.Size = new Size(239, 22);
            this.SpcSignalMenuItemInsertUp.Text = "向上插入";
            this.SpcSignalMenuItemInsertUp.Click += new System.EventHandler(this.SpcSignalMenuItemInsertUp_Click);
            // 
            // SpcSignalMenuItemDelete
            // 
            this.SpcSignalMenuItemDelete.Name = "SpcSignalMenuItemDelete";
            this.SpcSignalMenuItemDelete.ShortcutKeys = Keys.Control | Keys.D;
            this.SpcSignalMenuItemDelete.Size = new Size(239, 22);
            this.SpcSignalMenuItemDelete.Text = "删除";
            this.SpcSignalMenuItemDelete.Click += new System.EventHandler(this.SpcSignalMenuItemDelete_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(236, 6);
            // 
            // SpcSignalMenuItemCopy
            // 
            this.SpcSignalMenuItemCopy.Name = "SpcSignalMenuItemCopy";
            this.SpcSignalMenuItemCopy.ShortcutKeys = Keys.Control | Keys.C;
            this.SpcSignalMenuItemCopy.Size = new Size(239, 22);
            this.SpcSignalMenuItemCopy.Text = "复制";
            this.SpcSignalMenuItemCopy.Click += new System.EventHandler(this.SpcSignalMenuItemCopy_Click);
            // 
            // SpcSignalMenuItemPaste
            // 
            this.SpcSignalMenuItemPaste.Name = "SpcSignalMenuItemPaste";
            this.SpcSignalMenuItemPaste.ShortcutKeys = Keys.Control | Keys.V;
            this.SpcSignalMenuItemPaste.Size = new Size(239, 22);
            this.SpcSignalMenuItemPaste.Text = "粘贴";
            this.SpcSignalMenuItemPaste.Click += new System.EventHandler(this.SpcSignalMenuItemPaste_Click);
            // 
            // SpcSignalMenuItemNextLine
            // 
            this.SpcSignalMenuItemNextLine.Name = "SpcSignalMenuItemNextLine";
            this.SpcSignalMenuItemNextLine.ShortcutKeys = Keys.Control | Keys.Shift | Keys.V;
            this.SpcSignalMenuItemNextLine.Size = new Size(239, 22);
            this.SpcSignalMenuItemNextLine.Text = "下一行开始粘贴";
            this.SpcSignalMenuItemNextLine.Click += new System.EventHandler(this.SpcSignalMenuItemNextLine_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new Size(236, 6);
            // 
            // SpcSignalMenuItemColCopy
            // 
            this.SpcSignalMenuItemColCopy.Name = "SpcSignalMenuItemColCopy";
            this.SpcSignalMenuItemColCopy.Size = new Size(239, 22);
            this.SpcSignalMenuItemColCopy.Text = "列复制";
            // 
            // SpcSignalMenuItemColPaste
            // 
            this.SpcSignalMenuItemColPaste.Name = "SpcSignalMenuItemColPaste";
            this.SpcSignalMenuItemColPaste.Size = new Size(239, 22);
            this.SpcSignalMenuItemColPaste.Text = "列粘贴";
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new Size(236, 6);
            // 
            // SpcSignalMenuItemHidden
            // 
            this.SpcSignalMenuItemHidden.DropDownItems.AddRange(new ToolStripItem[] {
            this.SpcSignalMenuItemYes,
            this.SpcSignalMenuItemNo});
            this.SpcSignalMenuItemHidden.Name = "SpcSignalMenuItemHidden";
            this.SpcSignalMenuItemHidden.Size = new Size(239, 22);
            this.SpcSignalMenuItemHidden.Text = "隐藏";
            // 
            // SpcSignalMenuItemYes
            // 
            this.SpcSignalMenuItemYes.Name = "SpcSignalMenuItemYes";
            this.SpcSignalMenuItemYes.Size = new Size(88, 22);
            this.SpcSignalMenuItemYes.Text = "是";
            this.SpcSignalMenuItemYes.Click += new System.EventHandler(this.SpcSignalMenuItemYes_Click);
            // 
            // SpcSignalMenuItemNo
            // 
            this.SpcSignalMenuItemNo.Name = "SpcSignalMenuItemNo";
            this.SpcSignalMenuItemNo.Size = new Size(88, 22);
            this.SpcSignalMenuItemNo.Text = "否";
            this.SpcSignalMenuItemNo.Click += new System.EventHandler(this.SpcSignalMenuItemNo_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new Size(236, 6);
            // 
            // SpcSignalMenuItemClear
            // 
            this.SpcSignalMenuItemClear.Name = "SpcSignalMenuItemClear";
            this.SpcSignalMenuItemClear.Size = new Size(239, 22);
            this.SpcSignalMenuItemClear.Text = "清空";
            this.SpcSignalMenuItemClear.Click += new System.EventHandler(this.SpcSignalMenuItemClear_Click);
            // 
            // dataGridViewSignal
            // 
            this.dataGridViewSignal.AllowUserToAddRows = false;
            this.dataGridViewSignal.AllowUserToDeleteRows = false;
            this.dataGridViewSignal.AllowUserToResizeRows = false;
            this.dataGridViewSignal.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewSignal.BackgroundColor = SystemColors.Window;
            this.dataGridViewSignal.bIntervalColor = false;
            this.dataGridViewSignal.bNeedDisableGray = false;
            this.dataGridViewSignal.BorderStyle = BorderStyle.None;
            this.dataGridViewSignal.bWhetherWrap = DataGridViewTriState.True;
            this.dataGridViewSignal.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dataGridViewSignal.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle15.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle15.BackColor = Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle15.Font = new Font("微软雅黑", 9F);
            dataGridViewCellStyle15.ForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle15.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = DataGridViewTriState.True;
            this.dataGridViewSignal.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.dataGridViewSignal.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSignal.Columns.AddRange(new DataGridViewColumn[] {
            this.colIndex,
            this.colName,
            this.colLevelIndex,
            this.colStart,
            this.colLen,
            this.colOrder,
            this.colDataFormat,
            this.colFactor,
            this.colOffset,
            this.colUnit,
            this.colSigned,
            this.colHidden,
            this.colSpecifyParseType,
            this.colMin,
            this.colMax,
            this.colFill});
            this.dataGridViewSignal.ContextMenuStrip = this.MenuStripSignal;
            dataGridViewCellStyle16.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = SystemColors.Window;
            dataGridViewCellStyle16.Font = new Font("微软雅黑", 9F);
            dataGridViewCellStyle16.ForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle16.SelectionBackColor = Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle16.SelectionForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle16.WrapMode = DataGridViewTriState.False;
            this.dataGridViewSignal.DefaultCellStyle = dataGridViewCellStyle16;
            this.dataGridViewSignal.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dataGridViewSignal.EnableCellValueChanged = true;
            this.dataGridViewSignal.EnableHeadersVisualStyles = false;
            this.dataGridViewSignal.Font = new Font("微软雅黑", 9F);
            this.dataGridViewSignal.GridColor = Color.FromArgb(208, 215, 229);
            this.dataGridViewSignal.Location = new Point(2, 484);
            this.dataGridViewSignal.Name = "dataGridViewSignal";
            this.dataGridViewSignal.ReDrawHead = false;
            this.dataGridViewSignal.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle17.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = SystemColors.Control;
            dataGridViewCellStyle17.Font = new Font("微软雅黑", 9F);
            dataGridViewCellStyle17.ForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle17.SelectionBackColor = Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle17.SelectionForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle17.WrapMode = DataGridViewTriState.True;
            this.dataGridViewSignal.RowHeadersDefaultCellStyle = dataGridViewCellStyle17;
            this.dataGridViewSignal.RowHeadersVisible = false;
            this.dataGridViewSignal.RowHeadersWidth = 20;
            this.dataGridViewSignal.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewSignal.RowTemplate.Height = 25;
            this.dataGridViewSignal.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewSignal.Size = new Size(571, 97);
            this.dataGridViewSignal.TabIndex = 71;
            this.dataGridViewSignal.VirtualMode = true;
            this.dataGridViewSignal.CellClick += new DataGridViewCellEventHandler(this.dataGridViewSignal_CellClick);
            this.dataGridViewSignal.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridViewSignal_CellEndEdit);
            this.dataGridViewSignal.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridViewSignal_CellValueChanged);
            this.dataGridViewSignal.CellValueNeeded += new DataGridViewCellValueEventHandler(this.dataGridViewSignal_CellValueNeeded);
            this.dataGridViewSignal.CellValuePushed += new DataGridViewCellValueEventHandler(this.dataGridViewSignal_CellValuePushed);
            this.dataGridViewSignal.DataError += new DataGridViewDataErrorEventHandler(this.dataGridViewSignal_DataError);
            this.dataGridViewSignal.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dataGridViewSignal_EditingControlShowing);
            this.dataGridViewSignal.Scroll += new ScrollEventHandler(this.dataGridViewSignal_Scroll);
            this.dataGridViewSignal.Validating += new System.ComponentModel.CancelEventHandler(this.dataGridViewSignal_Validating);
            // 
            // colIndex
            // 
            dataGridViewCellStyle18.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colIndex.DefaultCellStyle = dataGridViewCellStyle18;
            this.colIndex.HeaderText = "#";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colIndex.Width = 40;
            // 
            // colName
            // 
            dataGridViewCellStyle19.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.colName.DefaultCellStyle = dataGridViewCellStyle19;
            this.colName.HeaderText = "名称";
            this.colName.Name = "colName";
            this.colName.Resizable = DataGridViewTriState.True;
            this.colName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colName.Width = 120;
            // 
            // colLevelIndex
            // 
            dataGridViewCellStyle20.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colLevelIndex.DefaultCellStyle = dataGridViewCellStyle20;
            this.colLevelIndex.HeaderText = "层号";
            this.colLevelIndex.Max = 300D;
            this.colLevelIndex.Min = 1D;
            this.colLevelIndex.Name = "colLevelIndex";
            this.colLevelIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colLevelIndex.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            this.colLevelIndex.Width = 70;
            // 
            // colStart
            // 
            dataGridViewCellStyle21.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colStart.DefaultCellStyle = dataGridViewCellStyle21;
            this.colStart.HeaderText = "起始";
            this.colStart.Max = 4294967295D;
            this.colStart.MaxInputLength = 10;
            this.colStart.Min = 0D;
            this.colStart.Name = "colStart";
            this.colStart.Resizable = DataGridViewTriState.True;
            this.colStart.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colStart.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            this.colStart.Width = 80;
            // 
            // colLen
            // 
            dataGridViewCellStyle22.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colLen.DefaultCellStyle = dataGridViewCellStyle22;
            this.colLen.HeaderText = "位宽";
            this.colLen.Max = 4294967295D;
            this.colLen.MaxInputLength = 10;
            this.colLen.Min = 0D;
            this.colLen.Name = "colLen";
            this.colLen.Resizable = DataGridViewTriState.True;
            this.colLen.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colLen.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            this.colLen.Width = 80;
            // 
            // colOrder
            // 
            this.colOrder.FlatStyle = FlatStyle.Flat;
            this.colOrder.HeaderText = "字节顺序";
            this.colOrder.Name = "colOrder";
            this.colOrder.Resizable = DataGridViewTriState.True;
            this.colOrder.Width = 90;
            // 
            // colDataFormat
            // 
            this.colDataFormat.FlatStyle = FlatStyle.Flat;
            this.colDataFormat.HeaderText = "数据格式";
            this.colDataFormat.Name = "colDataFormat";
            this.colDataFormat.Width = 90;
            // 
            // colFactor
            // 
            dataGridViewCellStyle23.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colFactor.DefaultCellStyle = dataGridViewCellStyle23;
            this.colFactor.HeaderText = "变化比例";
            this.colFactor.Name = "colFactor";
            this.colFactor.Resizable = DataGridViewTriState.True;
            this.colFactor.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colFactor.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            this.colFactor.Width = 80;
            // 
            // colOffset
            // 
            dataGridViewCellStyle24.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colOffset.DefaultCellStyle = dataGridViewCellStyle24;
            this.colOffset.HeaderText = "偏移量";
            this.colOffset.Name = "colOffset";
            this.colOffset.Resizable = DataGridViewTriState.True;
            this.colOffset.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colOffset.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            this.colOffset.Width = 80;
            // 
            // colUnit
            // 
            this.colUnit.HeaderText = "单位";
            this.colUnit.Name = "colUnit";
            this.colUnit.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colUnit.Width = 80;
            // 
            // colSigned
            // 
            this.colSigned.FlatStyle = FlatStyle.Flat;
            this.colSigned.HeaderText = "符号";
            this.colSigned.Name = "colSigned";
            this.colSigned.Resizable = DataGridViewTriState.True;
            this.colSigned.Width = 80;
            // 
            // colHidden
            // 
            this.colHidden.FillWeight = 80F;
            this.colHidden.FlatStyle = FlatStyle.Flat;
            this.colHidden.HeaderText = "隐藏";
            this.colHidden.Name = "colHidden";
            this.colHidden.Width = 80;
            // 
            // colSpecifyParseType
            // 
            this.colSpecifyParseType.HeaderText = "特殊数据转换类型";
            this.colSpecifyParseType.Name = "colSpecifyParseType";
            this.colSpecifyParseType.Resizable = DataGridViewTriState.True;
            this.colSpecifyParseType.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colSpecifyParseType.Width = 120;
            // 
            // colMin
            // 
            this.colMin.HeaderText = "最小值";
            this.colMin.Name = "colMin";
            this.colMin.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colMin.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            this.colMin.Width = 80;
            // 
            // colMax
            // 
            this.colMax.HeaderText = "最大值";
            this.colMax.Name = "colMax";
            this.colMax.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colMax.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            this.colMax.Width = 80;
            // 
            // colFill
            // 
            this.colFill.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colFill.HeaderText = "";
            this.colFill.Name = "colFill";
            this.colFill.ReadOnly = true;
            this.colFill.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // MenuStripSignal
            // 
            this.MenuStripSignal.Items.AddRange(new ToolStripItem[] {
            this.SignalMenuItemInsertDown,
            this.SignalMenuItemInsertUp,
            this.SignalMenuItemDelete,
            this.toolStripSeparator4,
            this.SignalMenuItemCopy,
            this.SignalMenuItemPaste,
            this.SignalMenuItemNextLine,
            this.toolStripSeparator6,
            this.SignalMenuItemColCopy,
            this.SignalMenuItemColPaste,
            this.toolStripSeparator15,
            this.SignalMenuItemSigned,
            this.SignalMenuItemOrder,
            this.SignalMenuItemHidden,
            this.toolStripSeparator16,
            this.SignalMenuItemClear});
            this.MenuStripSignal.Name = "MenuStripSignal";
            this.MenuStripSignal.Size = new Size(240, 292);
            this.MenuStripSignal.Opening += new System.ComponentModel.CancelEventHandler(this.MenuStripSignal_Opening);
            // 
            // SignalMenuItemInsertDown
            // 
            this.SignalMenuItemInsertDown.Name = "SignalMenuItemInsertDown";
            this.SignalMenuItemInsertDown.ShortcutKeys = Keys.Control | Keys.W;
            this.SignalMenuItemInsertDown.Size = new Size(239, 22);
            this.SignalMenuItemInsertDown.Text = "向下插入";
            this.SignalMenuItemInsertDown.Click += new System.EventHandler(this.SignalMenuItemInsertDown_Click);
            // 
            // SignalMenuItemInsertUp
            // 
            this.SignalMenuItemInsertUp.Name = "SignalMenuItemInsertUp";
            this.SignalMenuItemInsertUp.ShortcutKeys = Keys.Control | Keys.Q;
            this.SignalMenuItemInsertUp.Size = new Size(239, 22);
            this.SignalMenuItemInsertUp.Text = "向上插入";
            this.SignalMenuItemInsertUp.Click += new System.EventHandler(this.SignalMenuItemInsertUp_Click);
            // 
            // SignalMenuItemDelete
            // 
            this.SignalMenuItemDelete.Name = "SignalMenuItemDelete";
            this.SignalMenuItemDelete.ShortcutKeys = Keys.Control | Keys.D;
            this.SignalMenuItemDelete.Size = new Size(239, 22);
            this.SignalMenuItemDelete.Text = "删除";
            this.SignalMenuItemDelete.Click += new System.EventHandler(this.SignalMenuItemDelete_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(236, 6);
            // 
            // SignalMenuItemCopy
            // 
            this.SignalMenuItemCopy.Name = "SignalMenuItemCopy";
            this.SignalMenuItemCopy.ShortcutKeys = Keys.Control | Keys.C;
            this.SignalMenuItemCopy.Size = new Size(239, 22);
            this.SignalMenuItemCopy.Text = "复制";
            this.SignalMenuItemCopy.Click += new System.EventHandler(this.SignalMenuItemCopy_Click);
            // 
            // SignalMenuItemPaste
            // 
            this.SignalMenuItemPaste.Name = "SignalMenuItemPaste";
            this.SignalMenuItemPaste.ShortcutKeys = Keys.Control | Keys.V;
            this.SignalMenuItemPaste.Size = new Size(239, 22);
            this.SignalMenuItemPaste.Text = "粘贴";
            this.SignalMenuItemPaste.Click += new System.EventHandler(this.SignalMenuItemPaste_Click);
            // 
            // SignalMenuItemNextLine
            // 
            this.SignalMenuItemNextLine.Name = "SignalMenuItemNextLine";
            this.SignalMenuItemNextLine.ShortcutKeys = Keys.Control | Keys.Shift | Keys.V;
            this.SignalMenuItemNextLine.Size = new Size(239, 22);
            this.SignalMenuItemNextLine.Text = "下一行开始粘贴";
            this.SignalMenuItemNextLine.Click += new System.EventHandler(this.SignalMenuItemNextLine_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new Size(236, 6);
            // 
            // SignalMenuItemColCopy
            // 
            this.SignalMenuItemColCopy.Name = "SignalMenuItemColCopy";
            this.SignalMenuItemColCopy.Size = new Size(239, 22);
            this.SignalMenuItemColCopy.Text = "列复制";
            // 
            // SignalMenuItemColPaste
            // 
            this.SignalMenuItemColPaste.Name = "SignalMenuItemColPaste";
            this.SignalMenuItemColPaste.Size = new Size(239, 22);
            this.SignalMenuItemColPaste.Text = "列粘贴";
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new Size(236, 6);
            // 
            // SignalMenuItemSigned
            // 
            this.SignalMenuItemSigned.DropDownItems.AddRange(new ToolStripItem[] {
            this.MenuItemSigned,
            this.MenuItemUnsigned});
            this.SignalMenuItemSigned.Name = "SignalMenuItemSigned";
            this.SignalMenuItemSigned.Size = new Size(239, 22);
            this.SignalMenuItemSigned.Text = "符号";
            // 
            // MenuItemSigned
            // 
            this.MenuItemSigned.Name = "MenuItemSigned";
            this.MenuItemSigned.Size = new Size(131, 22);
            this.MenuItemSigned.Text = "Signal";
            this.MenuItemSigned.Click += new System.EventHandler(this.MenuItemSigned_Click);
            // 
            // MenuItemUnsigned
            // 
            this.MenuItemUnsigned.Name = "MenuItemUnsigned";
            this.MenuItemUnsigned.Size = new Size(131, 22);
            this.MenuItemUnsigned.Text = "Unsigned";
            this.MenuItemUnsigned.Click += new System.EventHandler(this.MenuItemUnsigned_Click);
            // 
            // SignalMenuItemOrder
            // 
            this.SignalMenuItemOrder.DropDownItems.AddRange(new ToolStripItem[] {
            this.MenuItemBig,
            this.MenuItemLittle});
            this.SignalMenuItemOrder.Name = "SignalMenuItemOrder";
            this.SignalMenuItemOrder.Size = new Size(239, 22);
            this.SignalMenuItemOrder.Text = "字节顺序";
            // 
            // MenuItemBig
            // 
            this.MenuItemBig.Name = "MenuItemBig";
            this.MenuItemBig.Size = new Size(100, 22);
            this.MenuItemBig.Text = "大端";
            this.MenuItemBig.Click += new System.EventHandler(this.MenuItemBig_Click);
            // 
            // MenuItemLittle
            // 
            this.MenuItemLittle.Name = "MenuItemLittle";
            this.MenuItemLittle.Size = new Size(100, 22);
            this.MenuItemLittle.Text = "小端";
            this.MenuItemLittle.Click += new System.EventHandler(this.MenuItemLittle_Click);
            // 
            // SignalMenuItemHidden
            // 
            this.SignalMenuItemHidden.DropDownItems.AddRange(new ToolStripItem[] {
            this.SignalMenuItemYes,
            this.SiganlMenuItemNo});
            this.SignalMenuItemHidden.Name = "SignalMenuItemHidden";
            this.SignalMenuItemHidden.Size = new Size(239, 22);
            this.SignalMenuItemHidden.Text = "隐藏";
            // 
            // SignalMenuItemYes
            // 
            this.SignalMenuItemYes.Name = "SignalMenuItemYes";
            this.SignalMenuItemYes.Size = new Size(88, 22);
            this.SignalMenuItemYes.Text = "是";
            this.SignalMenuItemYes.Click += new System.EventHandler(this.SignalMenuItemYes_Click);
            // 
            // SiganlMenuItemNo
            // 
            this.SiganlMenuItemNo.Name = "SiganlMenuItemNo";
            this.SiganlMenuItemNo.Size = new Size(88, 22);
            this.SiganlMenuItemNo.Text = "否";
            this.SiganlMenuItemNo.Click += new System.EventHandler(this.SiganlMenuItemNo_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new Size(236, 6);
            // 
            // SignalMenuItemClear
            // 
            this.SignalMenuItemClear.Name = "SignalMenuItemClear";
            this.SignalMenuItemClear.Size = new Size(239, 22);
            this.SignalMenuItemClear.Text = "清空";
            this.SignalMenuItemClear.Click += new System.EventHandler(this.SignalMenuItemClear_Click);
            // 
            // tabItemPlcRead
            // 
            this.tabItemPlcRead.AttachedControl = this.tabPanelPlcRead;
            this.tabItemPlcRead.CanCustomize = false;
            this.tabItemPlcRead.GlobalItem = false;
            this.tabItemPlcRead.Name = "tabItemPlcRead";
            this.tabItemPlcRead.Text = "读";
            // 
            // tabPanelTriColor
            // 
            this.tabPanelTriColor.Controls.Add(this.panelTriColor);
            this.tabPanelTriColor.Dock = DockStyle.Fill;
            this.tabPanelTriColor.Location = new Point(0, 0);
            this.tabPanelTriColor.Name = "tabPanelTriColor";
            this.tabPanelTriColor.Padding = new Padding(1);
            this.tabPanelTriColor.Size = new Size(740, 618);
            this.tabPanelTriColor.TabIndex = 2;
            this.tabPanelTriColor.TabItem = this.tabItemTriColor;
            // 
            // panelTriColor
            // 
            this.panelTriColor.BackColor = SystemColors.Window;
            this.panelTriColor.Controls.Add(this.panelTriColor1);
            this.panelTriColor.Controls.Add(this.panelTriColor2);
            this.panelTriColor.Dock = DockStyle.Fill;
            this.panelTriColor.Location = new Point(1, 1);
            this.panelTriColor.Margin = new Padding(0);
            this.panelTriColor.Name = "panelTriColor";
            this.panelTriColor.Size = new Size(738, 616);
            this.panelTriColor.TabIndex = 73;
            // 
            // panelTriColor1
            // 
            this.panelTriColor1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.panelTriColor1.BorderStyle = BorderStyle.FixedSingle;
            this.panelTriColor1.Controls.Add(this.dataGridViewTriColorLightInfo);
            this.panelTriColor1.Location = new Point(3, 3);
            this.panelTriColor1.Name = "panelTriColor1";
            this.panelTriColor1.Size = new Size(335, 610);
            this.panelTriColor1.TabIndex = 78;
            // 
            // dataGridViewTriColorLightInfo
            // 
            this.dataGridViewTriColorLightInfo.AllowUserToAddRows = false;
            this.dataGridViewTriColorLightInfo.AllowUserToDeleteRows = false;
            this.dataGridViewTriColorLightInfo.AllowUserToResizeRows = false;
            this.dataGridViewTriColorLightInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewTriColorLightInfo.BackgroundColor = SystemColors.Window;
            this.dataGridViewTriColorLightInfo.bIntervalColor = false;
            this.dataGridViewTriColorLightInfo.bNeedDisableGray = false;
            this.dataGridViewTriColorLightInfo.BorderStyle = BorderStyle.None;
            this.dataGridViewTriColorLightInfo.bWhetherWrap = DataGridViewTriState.True;
            this.dataGridViewTriColorLightInfo.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dataGridViewTriColorLightInfo.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle25.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle25.BackColor = Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle25.Font = new Font("微软雅黑", 9F);
            dataGridViewCellStyle25.ForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle25.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle25.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle25.WrapMode = DataGridViewTriState.True;
            this.dataGridViewTriColorLightInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle25;
            this.dataGridViewTriColorLightInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewTriColorLightInfo.Columns.AddRange(new DataGridViewColumn[] {
            this.colTriColorIndex,
            this.colTriColorLevelIndex,
            this.colTriColorZwj,
            this.colTriColorFill});
            this.dataGridViewTriColorLightInfo.ContextMenuStrip = this.MenuStripLed;
            dataGridViewCellStyle26.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle26.BackColor = SystemColors.Window;
            dataGridViewCellStyle26.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle26.ForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle26.SelectionBackColor = Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle26.SelectionForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle26.WrapMode = DataGridViewTriState.False;
            this.dataGridViewTriColorLightInfo.DefaultCellStyle = dataGridViewCellStyle26;
            this.dataGridViewTriColorLightInfo.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dataGridViewTriColorLightInfo.EnableCellValueChanged = true;
            this.dataGridViewTriColorLightInfo.EnableHeadersVisualStyles = false;
            this.dataGridViewTriColorLightInfo.Font = new Font("微软雅黑", 9F);
            this.dataGridViewTriColorLightInfo.GridColor = Color.FromArgb(208, 215, 229);
            this.dataGridViewTriColorLightInfo.Location = new Point(1, 1);
            this.dataGridViewTriColorLightInfo.MultiSelect = false;
            this.dataGridViewTriColorLightInfo.Name = "dataGridViewTriColorLightInfo";
            this.dataGridViewTriColorLightInfo.ReDrawHead = false;
            this.dataGridViewTriColorLightInfo.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle27.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle27.BackColor = SystemColors.Control;
            dataGridViewCellStyle27.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle27.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle27.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle27.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle27.WrapMode = DataGridViewTriState.True;
            this.dataGridViewTriColorLightInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle27;
            this.dataGridViewTriColorLightInfo.RowHeadersVisible = false;
            this.dataGridViewTriColorLightInfo.RowHeadersWidth = 40;
            this.dataGridViewTriColorLightInfo.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewTriColorLightInfo.RowTemplate.Height = 25;
            this.dataGridViewTriColorLightInfo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewTriColorLightInfo.Size = new Size(331, 604);
            this.dataGridViewTriColorLightInfo.TabIndex = 77;
            this.dataGridViewTriColorLightInfo.VirtualMode = true;
            this.dataGridViewTriColorLightInfo.CellClick += new DataGridViewCellEventHandler(this.dataGridViewTriColorLightInfo_CellClick);
            this.dataGridViewTriColorLightInfo.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridViewTriColorLightInfo_CellDoubleClick);
            this.dataGridViewTriColorLightInfo.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridViewTriColorLightInfo_CellValueChanged);
            this.dataGridViewTriColorLightInfo.CellValueNeeded += new DataGridViewCellValueEventHandler(this.dataGridViewTriColorLightInfo_CellValueNeeded);
            this.dataGridViewTriColorLightInfo.CellValuePushed += new DataGridViewCellValueEventHandler(this.dataGridViewTriColorLightInfo_CellValuePushed);
            this.dataGridViewTriColorLightInfo.DataError += new DataGridViewDataErrorEventHandler(this.dataGridViewTriColorLightInfo_DataError);
            this.dataGridViewTriColorLightInfo.Scroll += new ScrollEventHandler(this.dataGridViewTriColorLightInfo_Scroll);
            this.dataGridViewTriColorLightInfo.Validating += new System.ComponentModel.CancelEventHandler(this.dataGridViewTriColorLightInfo_Validating);
            // 
            // colTriColorIndex
            // 
            dataGridViewCellStyle28.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colTriColorIndex.DefaultCellStyle = dataGridViewCellStyle28;
            this.colTriColorIndex.HeaderText = "#";
            this.colTriColorIndex.Name = "colTriColorIndex";
            this.colTriColorIndex.ReadOnly = true;
            this.colTriColorIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colTriColorIndex.Width = 40;
            // 
            // colTriColorLevelIndex
            // 
            dataGridViewCellStyle29.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colTriColorLevelIndex.DefaultCellStyle = dataGridViewCellStyle29;
            this.colTriColorLevelIndex.HeaderText = "层号";
            this.colTriColorLevelIndex.Max = 300D;
            this.colTriColorLevelIndex.MaxInputLength = 3;
            this.colTriColorLevelIndex.Min = 1D;
            this.colTriColorLevelIndex.Name = "colTriColorLevelIndex";
            this.colTriColorLevelIndex.Resizable = DataGridViewTriState.True;
            this.colTriColorLevelIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colTriColorLevelIndex.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            this.colTriColorLevelIndex.Width = 70;
            // 
            // colTriColorZwj
            // 
            this.colTriColorZwj.HeaderText = "中位机IP列表";
            this.colTriColorZwj.Name = "colTriColorZwj";
            this.colTriColorZwj.ReadOnly = true;
            this.colTriColorZwj.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colTriColorZwj.Width = 215;
            // 
            // colTriColorFill
            // 
            this.colTriColorFill.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colTriColorFill.HeaderText = "";
            this.colTriColorFill.Name = "colTriColorFill";
            this.colTriColorFill.ReadOnly = true;
            this.colTriColorFill.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // MenuStripLed
            // 
            this.MenuStripLed.Items.AddRange(new ToolStripItem[] {
            this.LedMenuItemInsertDown,
            this.LedMenuItemInsertUp,
            this.LedMenuItemDelete,
            this.toolStripSeparator10,
            this.LedMenuItemCopy,
            this.LedMenuItemPaste,
            this.LedMenuItemNextLine,
            this.toolStripSeparator11,
            this.LedMenuItemClear});
            this.MenuStripLed.Name = "contextMenuStrip1";
            this.MenuStripLed.Size = new Size(240, 170);
            this.MenuStripLed.Opening += new System.ComponentModel.CancelEventHandler(this.MenuStripLed_Opening);
            // 
            // LedMenuItemInsertDown
            // 
            this.LedMenuItemInsertDown.Name = "LedMenuItemInsertDown";
            this.LedMenuItemInsertDown.ShortcutKeys = Keys.Control | Keys.W;
            this.LedMenuItemInsertDown.Size = new Size(239, 22);
            this.LedMenuItemInsertDown.Text = "向下插入";
            this.LedMenuItemInsertDown.Click += new System.EventHandler(this.LedMenuItemInsertDown_Click);
            // 
            // LedMenuItemInsertUp
            // 
            this.LedMenuItemInsertUp.Name = "LedMenuItemInsertUp";
            this.LedMenuItemInsertUp.ShortcutKeys = Keys.Control | Keys.Q;
            this.LedMenuItemInsertUp.Size = new Size(239, 22);
            this.LedMenuItemInsertUp.Text = "向上插入";
            this.LedMenuItemInsertUp.Click += new System.EventHandler(this.LedMenuItemInsertUp_Click);
            // 
            // LedMenuItemDelete
            // 
            this.LedMenuItemDelete.Name = "LedMenuItemDelete";
            this.LedMenuItemDelete.ShortcutKeys = Keys.Control | Keys.D;
            this.LedMenuItemDelete.Size = new Size(239, 22);
            this.LedMenuItemDelete.Text = "删除";
            this.LedMenuItemDelete.Click += new System.EventHandler(this.LedMenuItemDelete_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new Size(236, 6);
            // 
            // LedMenuItemCopy
            // 
            this.LedMenuItemCopy.Name = "LedMenuItemCopy";
            this.LedMenuItemCopy.ShortcutKeys = Keys.Control | Keys.C;
            this.LedMenuItemCopy.Size = new Size(239, 22);
            this.LedMenuItemCopy.Text = "复制";
            this.LedMenuItemCopy.Click += new System.EventHandler(this.LedMenuItemCopy_Click);
            // 
            // LedMenuItemPaste
            // 
            this.LedMenuItemPaste.Name = "LedMenuItemPaste";
            this.LedMenuItemPaste.ShortcutKeys = Keys.Control | Keys.V;
            this.LedMenuItemPaste.Size = new Size(239, 22);
            this.LedMenuItemPaste.Text = "粘贴";
            this.LedMenuItemPaste.Click += new System.EventHandler(this.LedMenuItemPaste_Click);
            // 
            // LedMenuItemNextLine
            // 
            this.LedMenuItemNextLine.Name = "LedMenuItemNextLine";
            this.LedMenuItemNextLine.ShortcutKeys = Keys.Control | Keys.Shift | Keys.V;
            this.LedMenuItemNextLine.Size = new Size(239, 22);
            this.LedMenuItemNextLine.Text = "下一行开始粘贴";
            this.LedMenuItemNextLine.Click += new System.EventHandler(this.LedMenuItemNextLine_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new Size(236, 6);
            // 
            // LedMenuItemClear
            // 
            this.LedMenuItemClear.Name = "LedMenuItemClear";
            this.LedMenuItemClear.Size = new Size(239, 22);
            this.LedMenuItemClear.Text = "清空";
            this.LedMenuItemClear.Click += new System.EventHandler(this.LedMenuItemClear_Click);
            // 
            // panelTriColor2
            // 
            this.panelTriColor2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelTriColor2.BorderStyle = BorderStyle.FixedSingle;
            this.panelTriColor2.Location = new Point(343, 3);
            this.panelTriColor2.Margin = new Padding(0);
            this.panelTriColor2.Name = "panelTriColor2";
            this.panelTriColor2.Size = new Size(392, 610);
            this.panelTriColor2.TabIndex = 79;
            // 
            // tabItemTriColor
            // 
            this.tabItemTriColor.AttachedControl = this.tabPanelTriColor;
            this.tabItemTriColor.CanCustomize = false;
            this.tabItemTriColor.GlobalItem = false;
            this.tabItemTriColor.Name = "tabItemTriColor";
            this.tabItemTriColor.Text = "三色灯";
            // 
            // tabPanelPlcWrite
            // 
            this.tabPanelPlcWrite.Controls.Add(this.panelWrite);
            this.tabPanelPlcWrite.Dock = DockStyle.Fill;
            this.tabPanelPlcWrite.Location = new Point(0, 0);
            this.tabPanelPlcWrite.Name = "tabPanelPlcWrite";
            this.tabPanelPlcWrite.Padding = new Padding(1);
            this.tabPanelPlcWrite.Size = new Size(740, 618);
            this.tabPanelPlcWrite.TabIndex = 1;
            this.tabPanelPlcWrite.TabItem = this.tabItemPlcWrite;
            // 
            // panelWrite
            // 
            this.panelWrite.BackColor = SystemColors.Window;
            this.panelWrite.Controls.Add(this.panelWriteBody);
            this.panelWrite.Dock = DockStyle.Fill;
            this.panelWrite.Location = new Point(1, 1);
            this.panelWrite.Margin = new Padding(0);
            this.panelWrite.Name = "panelWrite";
            this.panelWrite.Size = new Size(738, 616);
            this.panelWrite.TabIndex = 73;
            // 
            // panelWriteBody
            // 
            this.panelWriteBody.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelWriteBody.BackColor = SystemColors.Window;
            this.panelWriteBody.Location = new Point(3, 3);
            this.panelWriteBody.Name = "panelWriteBody";
            this.panelWriteBody.Size = new Size(732, 610);
            this.panelWriteBody.TabIndex = 74;
            // 
            // tabItemPlcWrite
            // 
            this.tabItemPlcWrite.AttachedControl = this.tabPanelPlcWrite;
            this.tabItemPlcWrite.CanCustomize = false;
            this.tabItemPlcWrite.GlobalItem = false;
            this.tabItemPlcWrite.Name = "tabItemPlcWrite";
            this.tabItemPlcWrite.Text = "写";
            // 
            // tabPanelFolTemp
            // 
            this.tabPanelFolTemp.Controls.Add(this.panelFolTemp);
            this.tabPanelFolTemp.Dock = DockStyle.Fill;
            this.tabPanelFolTemp.Location = new Point(0, 0);
            this.tabPanelFolTemp.Name = "tabPanelFolTemp";
            this.tabPanelFolTemp.Padding = new Padding(1);
            this.tabPanelFolTemp.Size = new Size(740, 618);
            this.tabPanelFolTemp.TabIndex = 3;
            this.tabPanelFolTemp.TabItem = this.tabItemFolTemp;
            // 
            // panelFolTemp
            // 
            this.panelFolTemp.BackColor = SystemColors.Window;
            this.panelFolTemp.Controls.Add(this.panelFolTemp1);
            this.panelFolTemp.Controls.Add(this.panelFolTemp2);
            this.panelFolTemp.Dock = DockStyle.Fill;
            this.panelFolTemp.Location = new Point(1, 1);
            this.panelFolTemp.Margin = new Padding(0);
            this.panelFolTemp.Name = "panelFolTemp";
            this.panelFolTemp.Size = new Size(738, 616);
            this.panelFolTemp.TabIndex = 73;
            // 
            // panelFolTemp1
            // 
            this.panelFolTemp1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.panelFolTemp1.BorderStyle = BorderStyle.FixedSingle;
            this.panelFolTemp1.Controls.Add(this.dataGridViewAuxChlFollowTempInfo);
            this.panelFolTemp1.Location = new Point(3, 3);
            this.panelFolTemp1.Name = "panelFolTemp1";
            this.panelFolTemp1.Size = new Size(410, 610);
            this.panelFolTemp1.TabIndex = 79;
            // 
            // dataGridViewAuxChlFollowTempInfo
            // 
            this.dataGridViewAuxChlFollowTempInfo.AllowUserToAddRows = false;
            this.dataGridViewAuxChlFollowTempInfo.AllowUserToDeleteRows = false;
            this.dataGridViewAuxChlFollowTempInfo.AllowUserToResizeRows = false;
            this.dataGridViewAuxChlFollowTempInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewAuxChlFollowTempInfo.BackgroundColor = SystemColors.Window;
            this.dataGridViewAuxChlFollowTempInfo.bIntervalColor = false;
            this.dataGridViewAuxChlFollowTempInfo.bNeedDisableGray = false;
            this.dataGridViewAuxChlFollowTempInfo.BorderStyle = BorderStyle.None;
            this.dataGridViewAuxChlFollowTempInfo.bWhetherWrap = DataGridViewTriState.True;
            this.dataGridViewAuxChlFollowTempInfo.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dataGridViewAuxChlFollowTempInfo.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle30.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle30.BackColor = Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle30.Font = new Font("微软雅黑", 9F);
            dataGridViewCellStyle30.ForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle30.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle30.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle30.WrapMode = DataGridViewTriState.True;
            this.dataGridViewAuxChlFollowTempInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle30;
            this.dataGridViewAuxChlFollowTempInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAuxChlFollowTempInfo.Columns.AddRange(new DataGridViewColumn[] {
            this.colFolTempIndex,
            this.colFolTempZwj,
            this.colFolTempChlID,
            this.colFolTempAuxID,
            this.colFolTempLevel,
            this.colFolTempFill});
            this.dataGridViewAuxChlFollowTempInfo.ContextMenuStrip = this.MenuStripTempFollow;
            dataGridViewCellStyle31.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle31.BackColor = SystemColors.Window;
            dataGridViewCellStyle31.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle31.ForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle31.SelectionBackColor = Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle31.SelectionForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle31.WrapMode = DataGridViewTriState.False;
            this.dataGridViewAuxChlFollowTempInfo.DefaultCellStyle = dataGridViewCellStyle31;
            this.dataGridViewAuxChlFollowTempInfo.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dataGridViewAuxChlFollowTempInfo.EnableCellValueChanged = true;
            this.dataGridViewAuxChlFollowTempInfo.EnableHeadersVisualStyles = false;
            this.dataGridViewAuxChlFollowTempInfo.Font = new Font("微软雅黑", 9F);
            this.dataGridViewAuxChlFollowTempInfo.GridColor = Color.FromArgb(208, 215, 229);
            this.dataGridViewAuxChlFollowTempInfo.Location = new Point(1, 1);
            this.dataGridViewAuxChlFollowTempInfo.MultiSelect = false;
            this.dataGridViewAuxChlFollowTempInfo.Name = "dataGridViewAuxChlFollowTempInfo";
            this.dataGridViewAuxChlFollowTempInfo.ReDrawHead = false;
            this.dataGridViewAuxChlFollowTempInfo.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle32.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle32.BackColor = SystemColors.Control;
            dataGridViewCellStyle32.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle32.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle32.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle32.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle32.WrapMode = DataGridViewTriState.True;
            this.dataGridViewAuxChlFollowTempInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle32;
            this.dataGridViewAuxChlFollowTempInfo.RowHeadersVisible = false;
            this.dataGridViewAuxChlFollowTempInfo.RowHeadersWidth = 40;
            this.dataGridViewAuxChlFollowTempInfo.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewAuxChlFollowTempInfo.RowTemplate.Height = 25;
            this.dataGridViewAuxChlFollowTempInfo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewAuxChlFollowTempInfo.Size = new Size(406, 604);
            this.dataGridViewAuxChlFollowTempInfo.TabIndex = 77;
            this.dataGridViewAuxChlFollowTempInfo.VirtualMode = true;
            this.dataGridViewAuxChlFollowTempInfo.CellClick += new DataGridViewCellEventHandler(this.dataGridViewAuxChlFollowTempInfo_CellClick);
            this.dataGridViewAuxChlFollowTempInfo.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridViewAuxChlFollowTempInfo_CellDoubleClick);
            this.dataGridViewAuxChlFollowTempInfo.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridViewAuxChlFollowTempInfo_CellValueChanged);
            this.dataGridViewAuxChlFollowTempInfo.CellValueNeeded += new DataGridViewCellValueEventHandler(this.dataGridViewAuxChlFollowTempInfo_CellValueNeeded);
            this.dataGridViewAuxChlFollowTempInfo.CellValuePushed += new DataGridViewCellValueEventHandler(this.dataGridViewAuxChlFollowTempInfo_CellValuePushed);
            this.dataGridViewAuxChlFollowTempInfo.DataError += new DataGridViewDataErrorEventHandler(this.dataGridViewAuxChlFollowTempInfo_DataError);
            this.dataGridViewAuxChlFollowTempInfo.Scroll += new ScrollEventHandler(this.dataGridViewAuxChlFollowTempInfo_Scroll);
            this.dataGridViewAuxChlFollowTempInfo.Validating += new System.ComponentModel.CancelEventHandler(this.dataGridViewAuxChlFollowTempInfo_Validating);
            // 
            // colFolTempIndex
            // 
            dataGridViewCellStyle33.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colFolTempIndex.DefaultCellStyle = dataGridViewCellStyle33;
            this.colFolTempIndex.HeaderText = "#";
            this.colFolTempIndex.Name = "colFolTempIndex";
            this.colFolTempIndex.ReadOnly = true;
            this.colFolTempIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colFolTempIndex.Width = 40;
            // 
            // colFolTempZwj
            // 
            this.colFolTempZwj.HeaderText = "中位机IP";
            this.colFolTempZwj.Name = "colFolTempZwj";
            this.colFolTempZwj.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colFolTempZwj.Width = 110;
            // 
            // colFolTempChlID
            // 
            this.colFolTempChlID.HeaderText = "通道号";
            this.colFolTempChlID.Max = 65535D;
            this.colFolTempChlID.MaxInputLength = 5;
            this.colFolTempChlID.Min = 0D;
            this.colFolTempChlID.Name = "colFolTempChlID";
            this.colFolTempChlID.Resizable = DataGridViewTriState.True;
            this.colFolTempChlID.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colFolTempChlID.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            this.colFolTempChlID.Width = 75;
            // 
            // colFolTempAuxID
            // 
            this.colFolTempAuxID.HeaderText = "辅助通道号";
            this.colFolTempAuxID.Max = 65535D;
            this.colFolTempAuxID.MaxInputLength = 5;
            this.colFolTempAuxID.Min = 0D;
            this.colFolTempAuxID.Name = "colFolTempAuxID";
            this.colFolTempAuxID.Resizable = DataGridViewTriState.True;
            this.colFolTempAuxID.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colFolTempAuxID.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            // 
            // colFolTempLevel
            // 
            this.colFolTempLevel.HeaderText = "层号";
            this.colFolTempLevel.Max = 300D;
            this.colFolTempLevel.MaxInputLength = 3;
            this.colFolTempLevel.Min = 1D;
            this.colFolTempLevel.Name = "colFolTempLevel";
            this.colFolTempLevel.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colFolTempLevel.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            this.colFolTempLevel.Width = 75;
            // 
            // colFolTempFill
            // 
            this.colFolTempFill.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colFolTempFill.HeaderText = "";
            this.colFolTempFill.Name = "colFolTempFill";
            this.colFolTempFill.ReadOnly = true;
            this.colFolTempFill.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // MenuStripTempFollow
            // 
            this.MenuStripTempFollow.Items.AddRange(new ToolStripItem[] {
            this.TempFollowMenuItemInsertDown,
            this.TempFollowMenuItemInsertUp,
            this.TempFollowMenuItemDelete,
            this.toolStripSeparator12,
            this.TempFollowMenuItemCopy,
            this.TempFollowMenuItemPaste,
            this.TempFollowMenuItemNextLine,
            this.toolStripSeparator13,
            this.TempFollowMenuItemClear});
            this.MenuStripTempFollow.Name = "contextMenuStrip1";
            this.MenuStripTempFollow.Size = new Size(240, 170);
            this.MenuStripTempFollow.Opening += new System.ComponentModel.CancelEventHandler(this.MenuStripTempFollow_Opening);
            // 
            // TempFollowMenuItemInsertDown
            // 
            this.TempFollowMenuItemInsertDown.Name = "TempFollowMenuItemInsertDown";
            this.TempFollowMenuItemInsertDown.ShortcutKeys = Keys.Control | Keys.W;
            this.TempFollowMenuItemInsertDown.Size = new Size(239, 22);
            this.TempFollowMenuItemInsertDown.Text = "向下插入";
            this.TempFollowMenuItemInsertDown.Click += new System.EventHandler(this.TempFollowMenuItemInsertDown_Click);
            // 
            // TempFollowMenuItemInsertUp
            // 
            this.TempFollowMenuItemInsertUp.Name = "TempFollowMenuItemInsertUp";
            this.TempFollowMenuItemInsertUp.ShortcutKeys = Keys.Control | Keys.Q;
            this.TempFollowMenuItemInsertUp.Size = new Size(239, 22);
            this.TempFollowMenuItemInsertUp.Text = "向上插入";
            this.TempFollowMenuItemInsertUp.Click += new System.EventHandler(this.TempFollowMenuItemInsertUp_Click);
            // 
            // TempFollowMenuItemDelete
            // 
            this.TempFollowMenuItemDelete.Name = "TempFollowMenuItemDelete";
            this.TempFollowMenuItemDelete.ShortcutKeys = Keys.Control | Keys.D;
            this.TempFollowMenuItemDelete.Size = new Size(239, 22);
            this.TempFollowMenuItemDelete.Text = "删除";
            this.TempFollowMenuItemDelete.Click += new System.EventHandler(this.TempFollowMenuItemDelete_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new Size(236, 6);
            // 
            // TempFollowMenuItemCopy
            // 
            this.TempFollowMenuItemCopy.Name = "TempFollowMenuItemCopy";
            this.TempFollowMenuItemCopy.ShortcutKeys = Keys.Control | Keys.C;
            this.TempFollowMenuItemCopy.Size = new Size(239, 22);
            this.TempFollowMenuItemCopy.Text = "复制";
            this.TempFollowMenuItemCopy.Click += new System.EventHandler(this.TempFollowMenuItemCopy_Click);
            // 
            // TempFollowMenuItemPaste
            // 
            this.TempFollowMenuItemPaste.Name = "TempFollowMenuItemPaste";
            this.TempFollowMenuItemPaste.ShortcutKeys = Keys.Control | Keys.V;
            this.TempFollowMenuItemPaste.Size = new Size(239, 22);
            this.TempFollowMenuItemPaste.Text = "粘贴";
            this.TempFollowMenuItemPaste.Click += new System.EventHandler(this.TempFollowMenuItemPaste_Click);
            // 
            // TempFollowMenuItemNextLine
            // 
            this.TempFollowMenuItemNextLine.Name = "TempFollowMenuItemNextLine";
            this.TempFollowMenuItemNextLine.ShortcutKeys = Keys.Control | Keys.Shift | Keys.V;
            this.TempFollowMenuItemNextLine.Size = new Size(239, 22);
            this.TempFollowMenuItemNextLine.Text = "下一行开始粘贴";
            this.TempFollowMenuItemNextLine.Click += new System.EventHandler(this.TempFollowMenuItemNextLine_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new Size(236, 6);
            // 
            // TempFollowMenuItemClear
            // 
            this.TempFollowMenuItemClear.Name = "TempFollowMenuItemClear";
            this.TempFollowMenuItemClear.Size = new Size(239, 22);
            this.TempFollowMenuItemClear.Text = "清空";
            this.TempFollowMenuItemClear.Click += new System.EventHandler(this.TempFollowMenuItemClear_Click);
            // 
            // panelFolTemp2
            // 
            this.panelFolTemp2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelFolTemp2.BorderStyle = BorderStyle.FixedSingle;
            this.panelFolTemp2.Location = new Point(418, 3);
            this.panelFolTemp2.Margin = new Padding(0);
            this.panelFolTemp2.Name = "panelFolTemp2";
            this.panelFolTemp2.Size = new Size(317, 610);
            this.panelFolTemp2.TabIndex = 80;
            // 
            // tabItemFolTemp
            // 
            this.tabItemFolTemp.AttachedControl = this.tabPanelFolTemp;
            this.tabItemFolTemp.CanCustomize = false;
            this.tabItemFolTemp.GlobalItem = false;
            this.tabItemFolTemp.Name = "tabItemFolTemp";
            this.tabItemFolTemp.Text = "温度跟随";
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 30000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.ShowAlways = true;
            // 
            // AdapterPlcWnd
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(820, 622);
            this.Controls.Add(this.panel);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "AdapterPlcWnd";
            this.FormClosing += new FormClosingEventHandler(this.AdapterPlcWnd_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.AdapterPlcWnd_FormClosed);
            this.Load += new System.EventHandler(this.AdapterPlcWnd_Load);
            this.panel.ResumeLayout(false);
            this.panelPlc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advTree1)).EndInit();
            this.MenuStripPlc.ResumeLayout(false);
            this.panelBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl)).EndInit();
            this.superTabControl.ResumeLayout(false);
            this.tabPanelPlcRead.ResumeLayout(false);
            this.panelRead.ResumeLayout(false);
            this.panelRead1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMsg)).EndInit();
            this.MenuStripMsg.ResumeLayout(false);
            this.panelRead2.ResumeLayout(false);
            this.panelCustom.ResumeLayout(false);
            this.panelCustom.PerformLayout();
            this.groupBoxFixedStrValidate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFixedStrValidate)).EndInit();
            this.MenuStripSpcValidate.ResumeLayout(false);
            this.groupBoxJumpHeadInfo.ResumeLayout(false);
            this.groupBoxJumpHeadInfo.PerformLayout();
            this.panelSpecify.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFiexdSingle)).EndInit();
            this.MenuStripSpcSignal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSignal)).EndInit();
            this.MenuStripSignal.ResumeLayout(false);
            this.tabPanelTriColor.ResumeLayout(false);
            this.panelTriColor.ResumeLayout(false);
            this.panelTriColor1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTriColorLightInfo)).EndInit();
            this.MenuStripLed.ResumeLayout(false);
            this.tabPanelPlcWrite.ResumeLayout(false);
            this.panelWrite.ResumeLayout(false);
            this.tabPanelFolTemp.ResumeLayout(false);
            this.panelFolTemp.ResumeLayout(false);
            this.panelFolTemp1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAuxChlFollowTempInfo)).EndInit();
            this.MenuStripTempFollow.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
