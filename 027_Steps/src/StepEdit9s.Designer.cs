#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CommonCtrl;
using DevComponents.DotNetBar;
using Regedit;

#endregion

namespace Steps
{
    public partial class StepEdit9s : Form
    {
        /// <summary>
        /// Designer-generated layout; bottom panel holds test metadata and start controls, side
        /// bars dock step, barcode and protection panels.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StepEdit9s));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelStepInfo = new System.Windows.Forms.Panel();
            this.panelStartInfo = new System.Windows.Forms.Panel();
            this.checkBoxRateMode = new System.Windows.Forms.CheckBox();
            this.lblLimitVoltUnit = new DevComponents.DotNetBar.LabelX();
            this.lblLimitVolt = new DevComponents.DotNetBar.LabelX();
            this.txtLimitVolt = new CommonCtrl.LimitTextBox();
            this.txtTestName = new CommonCtrl.LimitTextBox();
            this.lblTestName = new DevComponents.DotNetBar.LabelX();
            this.txtBatteryType = new CommonCtrl.LimitTextBox();
            this.lblBatteryType = new DevComponents.DotNetBar.LabelX();
            this.lblBatteryMassUnit = new System.Windows.Forms.Label();
            this.btnSelChl = new CommonCtrl.ButtonEx();
            this.btnStart = new CommonCtrl.ButtonEx();
            this.lblStartStepID = new System.Windows.Forms.Label();
            this.numericUpDownStartStepID = new System.Windows.Forms.NumericUpDown();
            this.txtSN = new CommonCtrl.LimitTextBox();
            this.txtBatteryMass = new CommonCtrl.LimitTextBox();
            this.lblMultCapUnit = new DevComponents.DotNetBar.LabelX();
            this.lblCapMult = new DevComponents.DotNetBar.LabelX();
            this.lblBatteryMass = new DevComponents.DotNetBar.LabelX();
            this.checkBoxUpload = new System.Windows.Forms.CheckBox();
            this.lblSN = new DevComponents.DotNetBar.LabelX();
            this.txtMultCap = new CommonCtrl.LimitTextBox();
            this.checkBoxBackup = new System.Windows.Forms.CheckBox();
            this.txtCreator = new CommonCtrl.LimitTextBox();
            this.lblCreator = new DevComponents.DotNetBar.LabelX();
            this.panelBody = new System.Windows.Forms.Panel();
            this.stepListPanelNormal = new System.Windows.Forms.Panel();
            this.barLeftDockSite = new DevComponents.DotNetBar.DockSite();
            this.barLeft = new DevComponents.DotNetBar.Bar();
            this.panelDockContainerBackup = new DevComponents.DotNetBar.PanelDockContainer();
            this.panelDockContainerDBC = new DevComponents.DotNetBar.PanelDockContainer();
            this.panelDBC = new System.Windows.Forms.Panel();
            this.splitContainerDbc = new System.Windows.Forms.SplitContainer();
            this.panelListDbc = new System.Windows.Forms.Panel();
            this.dataGridViewListDbc = new CommonCtrl.DataGridViewNF();
            this.colDbcType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInterfaceId = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colListDbcFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCurDbc = new CommonCtrl.DataGridViewNF();
            this.colMsgName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSigName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSigComment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCurDbcFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnDBCdetails = new System.Windows.Forms.Button();
            this.panelDockContainerSMBUS = new DevComponents.DotNetBar.PanelDockContainer();
            this.panelSMBUS = new System.Windows.Forms.Panel();
            this.txtFileNameSMBUS = new System.Windows.Forms.TextBox();
            this.labFileNameSMBUS = new System.Windows.Forms.Label();
            this.btnEditSMBUS = new System.Windows.Forms.Button();
            this.txtDirSMBUS = new System.Windows.Forms.TextBox();
            this.labDirSMBUS = new System.Windows.Forms.Label();
            this.dataGridViewSMBUS = new CommonCtrl.DataGridViewNF();
            this.colChipName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRegisterName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRegisterAdrress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBitComment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSmbusFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelDockContainerStepManager = new DevComponents.DotNetBar.PanelDockContainer();
            this.panelStepManager = new System.Windows.Forms.Panel();
            this.dataGridViewStep = new CommonCtrl.DataGridViewNF();
            this.colStep = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripStepManager = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemDeleteStep = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemModifyStepName = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemOpenDir = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCopyStep = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemPaseStep = new System.Windows.Forms.ToolStripMenuItem();
            this.lblStepList = new System.Windows.Forms.Label();
            this.btnStepFolderDelete = new DevComponents.DotNetBar.ButtonX();
            this.btnStepFolderAdd = new DevComponents.DotNetBar.ButtonX();
            this.btnStepSelectRoot = new DevComponents.DotNetBar.ButtonX();
            this.btnStepFolderSet = new DevComponents.DotNetBar.ButtonX();
            this.comboBaoxStepFolder = new System.Windows.Forms.ComboBox();
            this.txtStepRoot = new System.Windows.Forms.TextBox();
            this.panelDockContainerBarcodeManager = new DevComponents.DotNetBar.PanelDockContainer();
            this.panelBarcodeManager = new System.Windows.Forms.Panel();
            this.dataGridViewBarcode = new CommonCtrl.DataGridViewNF();
            this.colBarcodeCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colBarcodeChl = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colBarcode = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colBdmsBarcode = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colRemark = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.contextMenuStripBarocde = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDisplayAllChl = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemImport = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemExport = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuScanAutoBarcode = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemBarcodeCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemBarcodePaste = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemBarcodeDel = new System.Windows.Forms.ToolStripMenuItem();
            this.dockContainerItemStepManager = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItemBarcodeManager = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItemBackup = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItemDBC = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItemSMBUS = new DevComponents.DotNetBar.DockContainerItem();
            this.barTopDockSite = new DevComponents.DotNetBar.DockSite();
            this.barBottomDockSite = new DevComponents.DotNetBar.DockSite();
            this.barRightDockSite = new DevComponents.DotNetBar.DockSite();
            this.barRight = new DevComponents.DotNetBar.Bar();
            this.panelDockContainerPrt = new DevComponents.DotNetBar.PanelDockContainer();
            this.panelPrt = new System.Windows.Forms.Panel();
            this.lblPrtSingleVoltHType = new System.Windows.Forms.Label();
            this.lblPrtSingleVoltLType = new System.Windows.Forms.Label();
            this.txtPrtSingleVoltH = new CommonCtrl.LimitTextBox();
            this.lblPrtSingleVoltHUnit = new System.Windows.Forms.Label();
            this.txtPrtSingleVoltL = new CommonCtrl.LimitTextBox();
            this.lblPrtSingleVoltLUnit = new System.Windows.Forms.Label();
            this.lblPrtTempHType = new System.Windows.Forms.Label();
            this.lblPrtTempLType = new System.Windows.Forms.Label();
            this.lblPrtTempHUnit = new System.Windows.Forms.Label();
            this.txtPrtTempL = new CommonCtrl.LimitTextBox();
            this.txtPrtTempH = new CommonCtrl.LimitTextBox();
            this.lblPrtTempLUnit = new System.Windows.Forms.Label();
            this.lblPrtMainEngHType = new System.Windows.Forms.Label();
            this.lblPrtMainEngHUnit = new System.Windows.Forms.Label();
            this.txtPrtMainEngH = new CommonCtrl.LimitTextBox();
            this.lblPrtMainCapHType = new System.Windows.Forms.Label();
            this.lblPrtMainCurrHType = new System.Windows.Forms.Label();
            this.lblPrtMainCurrLType = new System.Windows.Forms.Label();
            this.lblPrtMainType = new System.Windows.Forms.Label();
            this.lblPrtMainVoltHType = new System.Windows.Forms.Label();
            this.lblPrtMainVoltLType = new System.Windows.Forms.Label();
            this.lblRecordMainVoltType = new System.Windows.Forms.Label();
            this.lblRecordMainTimeType = new System.Windows.Forms.Label();
            this.lblRecordMainCurrType = new System.Windows.Forms.Label();
            this.lblRecordMainType = new System.Windows.Forms.Label();
            this.lblPrtMainCapHUnit = new System.Windows.Forms.Label();
            this.txtPrtMainCapH = new CommonCtrl.LimitTextBox();
            this.lblPrtMainCurrHUnit = new System.Windows.Forms.Label();
            this.txtPrtMainCurrL = new CommonCtrl.LimitTextBox();
            this.txtPrtMainCurrH = new CommonCtrl.LimitTextBox();
            this.lblPrtMainCurrLUnit = new System.Windows.Forms.Label();
            this.txtPrtMainVoltH = new CommonCtrl.LimitTextBox();
            this.lblPrtMainVoltHUnit = new System.Windows.Forms.Label();
            this.txtPrtMainVoltL = new CommonCtrl.LimitTextBox();
            this.lblPrtMainVoltLUnit = new System.Windows.Forms.Label();
            this.lblRecordMainCurr = new System.Windows.Forms.Label();
            this.lblRecordMainVolt = new System.Windows.Forms.Label();
            this.lblRecordMainTime = new System.Windows.Forms.Label();
            this.txtRecordMainCurr = new CommonCtrl.LimitTextBox();
            this.txtRecordMainVolt = new CommonCtrl.LimitTextBox();
            this.txtRecordMainTime = new CommonCtrl.LimitTextBox();
            this.panelDockContainerVar = new DevComponents.DotNetBar.PanelDockContainer();
            this.panelVar = new System.Windows.Forms.Panel();
            this.panelDockContainerRT = new DevComponents.DotNetBar.PanelDockContainer();
            this.panelRT = new System.Windows.Forms.Panel();
            this.panelDockContainerDF = new DevComponents.DotNetBar.PanelDockContainer();
            this.panelDF = new System.Windows.Forms.Panel();
            this.dockContainerItemPrt = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItemVar = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItemRT = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItemDF = new DevComponents.DotNetBar.DockContainerItem();
            this.dockSiteRigth = new DevComponents.DotNetBar.DockSite();
            this.dockSiteLeft = new DevComponents.DotNetBar.DockSite();
            this.dockSiteTop = new DevComponents.DotNetBar.DockSite();
            this.dockSiteBottom = new DevComponents.DotNetBar.DockSite();
            this.txtAppleName = new System.Windows.Forms.TextBox();
            this.lblAppleName = new System.Windows.Forms.Label();
            this.dotNetBarManager = new DevComponents.DotNetBar.DotNetBarManager(this.components);
            this.panelStepInfo.SuspendLayout();
            this.panelStartInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartStepID)).BeginInit();
            this.panelBody.SuspendLayout();
            this.barLeftDockSite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barLeft)).BeginInit();
            this.barLeft.SuspendLayout();
            this.panelDockContainerDBC.SuspendLayout();
            this.panelDBC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerDbc)).BeginInit();
            this.splitContainerDbc.Panel1.SuspendLayout();
            this.splitContainerDbc.Panel2.SuspendLayout();
            this.splitContainerDbc.SuspendLayout();
            this.panelListDbc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewListDbc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCurDbc)).BeginInit();
            this.panelDockContainerSMBUS.SuspendLayout();
            this.panelSMBUS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSMBUS)).BeginInit();
            this.panelDockContainerStepManager.SuspendLayout();
            this.panelStepManager.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStep)).BeginInit();
            this.contextMenuStripStepManager.SuspendLayout();
            this.panelDockContainerBarcodeManager.SuspendLayout();
            this.panelBarcodeManager.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBarcode)).BeginInit();
            this.contextMenuStripBarocde.SuspendLayout();
            this.barRightDockSite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barRight)).BeginInit();
            this.barRight.SuspendLayout();
            this.panelDockContainerPrt.SuspendLayout();
            this.panelPrt.SuspendLayout();
            this.panelDockContainerVar.SuspendLayout();
            this.panelDockContainerRT.SuspendLayout();
            this.panelDockContainerDF.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelStepInfo
            // 
            this.panelStepInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelStepInfo.Controls.Add(this.panelStartInfo);
            this.panelStepInfo.Controls.Add(this.panelBody);
            this.panelStepInfo.Location = new System.Drawing.Point(2, 1);
            this.panelStepInfo.Name = "panelStepInfo";
            this.panelStepInfo.Size = new System.Drawing.Size(1374, 640);
            this.panelStepInfo.TabIndex = 86;
            // 
            // panelStartInfo
            // 
            this.panelStartInfo.BackColor = System.Drawing.Color.White;
            this.panelStartInfo.Controls.Add(this.checkBoxRateMode);
            this.panelStartInfo.Controls.Add(this.lblLimitVoltUnit);
            this.panelStartInfo.Controls.Add(this.lblLimitVolt);
            this.panelStartInfo.Controls.Add(this.txtLimitVolt);
            this.panelStartInfo.Controls.Add(this.txtTestName);
            this.panelStartInfo.Controls.Add(this.lblTestName);
            this.panelStartInfo.Controls.Add(this.txtBatteryType);
            this.panelStartInfo.Controls.Add(this.lblBatteryType);
            this.panelStartInfo.Controls.Add(this.lblBatteryMassUnit);
            this.panelStartInfo.Controls.Add(this.btnSelChl);
            this.panelStartInfo.Controls.Add(this.btnStart);
            this.panelStartInfo.Controls.Add(this.lblStartStepID);
            this.panelStartInfo.Controls.Add(this.numericUpDownStartStepID);
            this.panelStartInfo.Controls.Add(this.txtSN);
            this.panelStartInfo.Controls.Add(this.txtBatteryMass);
            this.panelStartInfo.Controls.Add(this.lblMultCapUnit);
            this.panelStartInfo.Controls.Add(this.lblCapMult);
            this.panelStartInfo.Controls.Add(this.lblBatteryMass);
            this.panelStartInfo.Controls.Add(this.checkBoxUpload);
            this.panelStartInfo.Controls.Add(this.lblSN);
            this.panelStartInfo.Controls.Add(this.txtMultCap);
            this.panelStartInfo.Controls.Add(this.checkBoxBackup);
            this.panelStartInfo.Controls.Add(this.txtCreator);
            this.panelStartInfo.Controls.Add(this.lblCreator);
            this.panelStartInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelStartInfo.Location = new System.Drawing.Point(0, 575);
            this.panelStartInfo.Name = "panelStartInfo";
            this.panelStartInfo.Size = new System.Drawing.Size(1374, 65);
            this.panelStartInfo.TabIndex = 85;
            this.panelStartInfo.Click += new System.EventHandler(this.StepEdit_MouseClick);
            // 
            // checkBoxRateMode
            // 
            this.checkBoxRateMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxRateMode.AutoSize = true;
            this.checkBoxRateMode.Location = new System.Drawing.Point(685, 36);
            this.checkBoxRateMode.Name = "checkBoxRateMode";
            this.checkBoxRateMode.Size = new System.Drawing.Size(75, 21);
            this.checkBoxRateMode.TabIndex = 94;
            this.checkBoxRateMode.Text = "倍率模式";
            this.checkBoxRateMode.UseVisualStyleBackColor = true;
            this.checkBoxRateMode.CheckedChanged += new System.EventHandler(this.checkBoxRateMode_CheckedChanged);
            // 
            // lblLimitVoltUnit
            // 
            this.lblLimitVoltUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblLimitVoltUnit.AutoSize = true;
            // 
            // 
            // 
            this.lblLimitVoltUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLimitVoltUnit.ForeColor = System.Drawing.Color.Black;
            this.lblLimitVoltUnit.Location = new System.Drawing.Point(177, 34);
            this.lblLimitVoltUnit.Name = "lblLimitVoltUnit";
            this.lblLimitVoltUnit.Size = new System.Drawing.Size(15, 20);
            this.lblLimitVoltUnit.TabIndex = 91;
            this.lblLimitVoltUnit.Text = "V";
            // 
            // lblLimitVolt
            // 
            this.lblLimitVolt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // 
            // 
            this.lblLimitVolt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLimitVolt.ForeColor = System.Drawing.Color.Black;
            this.lblLimitVolt.Location = new System.Drawing.Point(9, 36);
            this.lblLimitVolt.Name = "lblLimitVolt";
            this.lblLimitVolt.Size = new System.Drawing.Size(67, 26);
            this.lblLimitVolt.TabIndex = 90;
            this.lblLimitVolt.Text = "限制电压";
            // 
            // txtLimitVolt
            // 
            this.txtLimitVolt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtLimitVolt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtLimitVolt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLimitVolt.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtLimitVolt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtLimitVolt.Location = new System.Drawing.Point(84, 37);
            this.txtLimitVolt.MaxLength = 7;
            this.txtLimitVolt.Name = "txtLimitVolt";
            this.txtLimitVolt.Size = new System.Drawing.Size(82, 23);
            this.txtLimitVolt.TabIndex = 89;
            this.txtLimitVolt.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtLimitVolt.TextEncode")));
            this.txtLimitVolt.TextInputType = CommonCtrl.LimitTextBox.InputType.Digit;
            this.txtLimitVolt.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // txtTestName
            // 
            this.txtTestName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtTestName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtTestName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTestName.ChDoubleLen = true;
            this.txtTestName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTestName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtTestName.Location = new System.Drawing.Point(531, 7);
            this.txtTestName.MaxLength = 40;
            this.txtTestName.Name = "txtTestName";
            this.txtTestName.RegexValue = "^\\/:*?\\\"<>|";
            this.txtTestName.Size = new System.Drawing.Size(119, 23);
            this.txtTestName.TabIndex = 87;
            this.txtTestName.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTestName.TextEncode")));
            this.txtTestName.TextInputType = CommonCtrl.LimitTextBox.InputType.File;
            this.txtTestName.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblTestName
            // 
            this.lblTestName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // 
            // 
            this.lblTestName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTestName.ForeColor = System.Drawing.Color.Black;
            this.lblTestName.Location = new System.Drawing.Point(456, 6);
            this.lblTestName.Name = "lblTestName";
            this.lblTestName.Size = new System.Drawing.Size(67, 26);
            this.lblTestName.TabIndex = 88;
            this.lblTestName.Text = "测试名称";
            this.lblTestName.Click += new System.EventHandler(this.StepEdit_MouseClick);
            // 
            // txtBatteryType
            // 
            this.txtBatteryType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtBatteryType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtBatteryType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBatteryType.ChDoubleLen = true;
            this.txtBatteryType.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtBatteryType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtBatteryType.Location = new System.Drawing.Point(84, 7);
            this.txtBatteryType.MaxLength = 40;
            this.txtBatteryType.Name = "txtBatteryType";
            this.txtBatteryType.RegexValue = "^\\/:*?\\\"<>|";
            this.txtBatteryType.Size = new System.Drawing.Size(119, 23);
            this.txtBatteryType.TabIndex = 85;
            this.txtBatteryType.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtBatteryType.TextEncode")));
            this.txtBatteryType.TextInputType = CommonCtrl.LimitTextBox.InputType.File;
            this.txtBatteryType.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblBatteryType
            // 
            this.lblBatteryType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // 
            // 
            this.lblBatteryType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBatteryType.ForeColor = System.Drawing.Color.Black;
            this.lblBatteryType.Location = new System.Drawing.Point(10, 6);
            this.lblBatteryType.Name = "lblBatteryType";
            this.lblBatteryType.Size = new System.Drawing.Size(67, 26);
            this.lblBatteryType.TabIndex = 86;
            this.lblBatteryType.Text = "电池型号";
            this.lblBatteryType.WordWrap = true;
            this.lblBatteryType.Click += new System.EventHandler(this.StepEdit_MouseClick);
            // 
            // lblBatteryMassUnit
            // 
            this.lblBatteryMassUnit.AutoSize = true;
            this.lblBatteryMassUnit.Location = new System.Drawing.Point(400, 41);
            this.lblBatteryMassUnit.Name = "lblBatteryMassUnit";
            this.lblBatteryMassUnit.Size = new System.Drawing.Size(27, 17);
            this.lblBatteryMassUnit.TabIndex = 84;
            this.lblBatteryMassUnit.Text = "mg";
            this.lblBatteryMassUnit.Click += new System.EventHandler(this.StepEdit_MouseClick);
            // 
            // btnSelChl
            // 
            this.btnSelChl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelChl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelChl.Location = new System.Drawing.Point(1196, 35);
            this.btnSelChl.Name = "btnSelChl";
            this.btnSelChl.Size = new System.Drawing.Size(80, 27);
            this.btnSelChl.TabIndex = 10;
            this.btnSelChl.Text = "选择通道";
            this.btnSelChl.UseVisualStyleBackColor = true;
            this.btnSelChl.Visible = false;
            this.btnSelChl.Click += new System.EventHandler(this.btnSelChl_Click);
            // 
            // btnStart
            // 
            this.btnStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStart.Location = new System.Drawing.Point(1289, 35);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(80, 27);
            this.btnStart.TabIndex = 11;
            this.btnStart.Text = "启动";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // lblStartStepID
            // 
            this.lblStartStepID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStartStepID.AutoSize = true;
            this.lblStartStepID.Location = new System.Drawing.Point(1223, 9);
            this.lblStartStepID.Name = "lblStartStepID";
            this.lblStartStepID.Size = new System.Drawing.Size(56, 17);
            this.lblStartStepID.TabIndex = 56;
            this.lblStartStepID.Text = "起始工步";
            this.lblStartStepID.Click += new System.EventHandler(this.StepEdit_MouseClick);
            // 
            // numericUpDownStartStepID
            // 
            this.numericUpDownStartStepID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownStartStepID.Location = new System.Drawing.Point(1308, 4);
            this.numericUpDownStartStepID.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownStartStepID.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownStartStepID.Name = "numericUpDownStartStepID";
            this.numericUpDownStartStepID.Size = new System.Drawing.Size(56, 23);
            this.numericUpDownStartStepID.TabIndex = 57;
            this.numericUpDownStartStepID.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownStartStepID.ValueChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // txtSN
            // 
            this.txtSN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtSN.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtSN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSN.ChDoubleLen = true;
            this.txtSN.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtSN.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtSN.Location = new System.Drawing.Point(307, 5);
            this.txtSN.MaxLength = 40;
            this.txtSN.Name = "txtSN";
            this.txtSN.RegexValue = "^\\/:*?\\\"<>|";
            this.txtSN.Size = new System.Drawing.Size(119, 23);
            this.txtSN.TabIndex = 61;
            this.txtSN.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtSN.TextEncode")));
            this.txtSN.TextInputType = CommonCtrl.LimitTextBox.InputType.File;
            this.txtSN.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // txtBatteryMass
            // 
            this.txtBatteryMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtBatteryMass.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtBatteryMass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBatteryMass.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtBatteryMass.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtBatteryMass.Location = new System.Drawing.Point(307, 37);
            this.txtBatteryMass.MaxLength = 20;
            this.txtBatteryMass.Name = "txtBatteryMass";
            this.txtBatteryMass.Size = new System.Drawing.Size(82, 23);
            this.txtBatteryMass.TabIndex = 64;
            this.txtBatteryMass.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtBatteryMass.TextEncode")));
            this.txtBatteryMass.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            this.txtBatteryMass.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblMultCapUnit
            // 
            this.lblMultCapUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblMultCapUnit.AutoSize = true;
            // 
            // 
            // 
            this.lblMultCapUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMultCapUnit.ForeColor = System.Drawing.Color.Black;
            this.lblMultCapUnit.Location = new System.Drawing.Point(624, 33);
            this.lblMultCapUnit.Name = "lblMultCapUnit";
            this.lblMultCapUnit.Size = new System.Drawing.Size(34, 20);
            this.lblMultCapUnit.TabIndex = 82;
            this.lblMultCapUnit.Text = "mAh";
            this.lblMultCapUnit.Click += new System.EventHandler(this.StepEdit_MouseClick);
            // 
            // lblCapMult
            // 
            this.lblCapMult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // 
            // 
            this.lblCapMult.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCapMult.ForeColor = System.Drawing.Color.Black;
            this.lblCapMult.Location = new System.Drawing.Point(456, 36);
            this.lblCapMult.Name = "lblCapMult";
            this.lblCapMult.Size = new System.Drawing.Size(67, 26);
            this.lblCapMult.TabIndex = 79;
            this.lblCapMult.Text = "标称容量";
            this.lblCapMult.WordWrap = true;
            this.lblCapMult.Click += new System.EventHandler(this.StepEdit_MouseClick);
            // 
            // lblBatteryMass
            // 
            this.lblBatteryMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // 
            // 
            this.lblBatteryMass.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBatteryMass.ForeColor = System.Drawing.Color.Black;
            this.lblBatteryMass.Location = new System.Drawing.Point(234, 36);
            this.lblBatteryMass.Name = "lblBatteryMass";
            this.lblBatteryMass.Size = new System.Drawing.Size(67, 26);
            this.lblBatteryMass.TabIndex = 78;
            this.lblBatteryMass.Text = "活性物质";
            this.lblBatteryMass.WordWrap = true;
            this.lblBatteryMass.Click += new System.EventHandler(this.StepEdit_MouseClick);
            // 
            // checkBoxUpload
            // 
            this.checkBoxUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxUpload.AutoSize = true;
            this.checkBoxUpload.Location = new System.Drawing.Point(903, 6);
            this.checkBoxUpload.Name = "checkBoxUpload";
            this.checkBoxUpload.Size = new System.Drawing.Size(99, 21);
            this.checkBoxUpload.TabIndex = 70;
            this.checkBoxUpload.Text = "是否上传数据";
            this.checkBoxUpload.UseVisualStyleBackColor = true;
            this.checkBoxUpload.Visible = false;
            // 
            // lblSN
            // 
            this.lblSN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // 
            // 
            this.lblSN.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSN.ForeColor = System.Drawing.Color.Black;
            this.lblSN.Location = new System.Drawing.Point(232, 6);
            this.lblSN.Name = "lblSN";
            this.lblSN.Size = new System.Drawing.Size(67, 26);
            this.lblSN.TabIndex = 77;
            this.lblSN.Text = "电池批号";
            this.lblSN.WordWrap = true;
            this.lblSN.Click += new System.EventHandler(this.StepEdit_MouseClick);
            // 
            // txtMultCap
            // 
            this.txtMultCap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtMultCap.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtMultCap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMultCap.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtMultCap.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtMultCap.Location = new System.Drawing.Point(531, 37);
            this.txtMultCap.MaxLength = 7;
            this.txtMultCap.Name = "txtMultCap";
            this.txtMultCap.Size = new System.Drawing.Size(82, 23);
            this.txtMultCap.TabIndex = 73;
            this.txtMultCap.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtMultCap.TextEncode")));
            this.txtMultCap.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            this.txtMultCap.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // checkBoxBackup
            // 
            this.checkBoxBackup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxBackup.AutoSize = true;
            this.checkBoxBackup.Location = new System.Drawing.Point(1121, 4);
            this.checkBoxBackup.Name = "checkBoxBackup";
            this.checkBoxBackup.Size = new System.Drawing.Size(75, 21);
            this.checkBoxBackup.TabIndex = 74;
            this.checkBoxBackup.Text = "自动备份";
            this.checkBoxBackup.UseVisualStyleBackColor = true;
            // 
            // txtCreator
            // 
            this.txtCreator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtCreator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCreator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCreator.ChDoubleLen = true;
            this.txtCreator.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCreator.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCreator.Location = new System.Drawing.Point(760, 7);
            this.txtCreator.MaxLength = 40;
            this.txtCreator.Name = "txtCreator";
            this.txtCreator.RegexValue = "^\\/:*?\\\"<>|";
            this.txtCreator.Size = new System.Drawing.Size(119, 23);
            this.txtCreator.TabIndex = 92;
            this.txtCreator.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCreator.TextEncode")));
            this.txtCreator.TextInputType = CommonCtrl.LimitTextBox.InputType.File;
            // 
            // lblCreator
            // 
            this.lblCreator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // 
            // 
            this.lblCreator.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCreator.ForeColor = System.Drawing.Color.Black;
            this.lblCreator.Location = new System.Drawing.Point(685, 6);
            this.lblCreator.Name = "lblCreator";
            this.lblCreator.Size = new System.Drawing.Size(67, 26);
            this.lblCreator.TabIndex = 93;
            this.lblCreator.Text = "创建者";
            // 
            // panelBody
            // 
            this.panelBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBody.BackColor = System.Drawing.Color.White;
            this.panelBody.Controls.Add(this.stepListPanelNormal);
            this.panelBody.Controls.Add(this.barLeftDockSite);
            this.panelBody.Controls.Add(this.barTopDockSite);
            this.panelBody.Controls.Add(this.barBottomDockSite);
            this.panelBody.Controls.Add(this.barRightDockSite);
            this.panelBody.Controls.Add(this.dockSiteRigth);
            this.panelBody.Controls.Add(this.dockSiteLeft);
            this.panelBody.Controls.Add(this.dockSiteTop);
            this.panelBody.Controls.Add(this.dockSiteBottom);
            this.panelBody.Location = new System.Drawing.Point(0, 0);
            this.panelBody.Name = "panelBody";
            this.panelBody.Size = new System.Drawing.Size(1374, 574);
            this.panelBody.TabIndex = 13;
            // 
            // stepListPanelNormal
            // 
            this.stepListPanelNormal.BackColor = System.Drawing.Color.White;
            this.stepListPanelNormal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.stepListPanelNormal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stepListPanelNormal.Location = new System.Drawing.Point(242, 0);
            this.stepListPanelNormal.Name = "stepListPanelNormal";
            this.stepListPanelNormal.Size = new System.Drawing.Size(869, 574);
            this.stepListPanelNormal.TabIndex = 0;
            // 
            // barLeftDockSite
            // 
            this.barLeftDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barLeftDockSite.BackColor = System.Drawing.Color.White;
            this.barLeftDockSite.Controls.Add(this.barLeft);
            this.barLeftDockSite.Dock = System.Windows.Forms.DockStyle.Left;
            this.barLeftDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            new DevComponents.DotNetBar.DocumentBarContainer(this.barLeft, 239, 574)}, DevComponents.DotNetBar.eOrientation.Horizontal);
            this.barLeftDockSite.Location = new System.Drawing.Point(0, 0);
            this.barLeftDockSite.Name = "barLeftDockSite";
            this.barLeftDockSite.Size = new System.Drawing.Size(242, 574);
            this.barLeftDockSite.TabIndex = 14;
            this.barLeftDockSite.TabStop = false;
            // 
            // barLeft
            // 
            this.barLeft.AccessibleDescription = "DotNetBar Bar (barLeft)";
            this.barLeft.AccessibleName = "DotNetBar Bar";
            this.barLeft.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.barLeft.AutoSyncBarCaption = true;
            this.barLeft.BackColor = System.Drawing.SystemColors.Control;
            this.barLeft.CanCustomize = false;
            this.barLeft.CanDockBottom = false;
            this.barLeft.CanDockTop = false;
            this.barLeft.CanMove = false;
            this.barLeft.CanUndock = false;
            this.barLeft.ColorScheme.BarBackground = System.Drawing.SystemColors.Control;
            this.barLeft.ColorScheme.BarCaptionBackground = System.Drawing.SystemColors.Control;
            this.barLeft.Controls.Add(this.panelDockContainerBackup);
            this.barLeft.Controls.Add(this.panelDockContainerDBC);
            this.barLeft.Controls.Add(this.panelDockContainerSMBUS);
            this.barLeft.Controls.Add(this.panelDockContainerStepManager);
            this.barLeft.Controls.Add(this.panelDockContainerBarcodeManager);
            this.barLeft.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.barLeft.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.ResizeHandle;
            this.barLeft.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dockContainerItemStepManager,
            this.dockContainerItemBarcodeManager,
            this.dockContainerItemBackup,
            this.dockContainerItemDBC,
            this.dockContainerItemSMBUS});
            this.barLeft.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.barLeft.Location = new System.Drawing.Point(0, 0);
            this.barLeft.Name = "barLeft";
            this.barLeft.SelectedDockTab = 2;
            this.barLeft.SingleLineColor = System.Drawing.SystemColors.Control;
            this.barLeft.Size = new System.Drawing.Size(239, 574);
            this.barLeft.Stretch = true;
            this.barLeft.TabIndex = 1;
            this.barLeft.TabStop = false;
            this.barLeft.Text = "备份设置";
            // 
            // panelDockContainerBackup
            // 
            this.panelDockContainerBackup.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.panelDockContainerBackup.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDockContainerBackup.Location = new System.Drawing.Point(3, 26);
            this.panelDockContainerBackup.Name = "panelDockContainerBackup";
            this.panelDockContainerBackup.Size = new System.Drawing.Size(233, 520);
            this.panelDockContainerBackup.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerBackup.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainerBackup.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDockContainerBackup.Style.GradientAngle = 90;
            this.panelDockContainerBackup.TabIndex = 6;
            // 
            // panelDockContainerDBC
            // 
            this.panelDockContainerDBC.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.panelDockContainerDBC.Controls.Add(this.panelDBC);
            this.panelDockContainerDBC.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDockContainerDBC.Location = new System.Drawing.Point(3, 26);
            this.panelDockContainerDBC.Name = "panelDockContainerDBC";
            this.panelDockContainerDBC.Size = new System.Drawing.Size(233, 520);
            this.panelDockContainerDBC.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerDBC.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainerDBC.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDockContainerDBC.Style.GradientAngle = 90;
            this.panelDockContainerDBC.TabIndex = 8;
            // 
            // panelDBC
            // 
            this.panelDBC.Controls.Add(this.splitContainerDbc);
            this.panelDBC.Controls.Add(this.btnDBCdetails);
            this.panelDBC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDBC.Location = new System.Drawing.Point(0, 0);
            this.panelDBC.Name = "panelDBC";
            this.panelDBC.Size = new System.Drawing.Size(233, 520);
            this.panelDBC.TabIndex = 0;
            // 
            // splitContainerDbc
            // 
            this.splitContainerDbc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainerDbc.Location = new System.Drawing.Point(0, 36);
            this.splitContainerDbc.Name = "splitContainerDbc";
            this.splitContainerDbc.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerDbc.Panel1
            // 
            this.splitContainerDbc.Panel1.Controls.Add(this.panelListDbc);
            // 
            // splitContainerDbc.Panel2
            // 
            this.splitContainerDbc.Panel2.Controls.Add(this.dataGridViewCurDbc);
            this.splitContainerDbc.Size = new System.Drawing.Size(230, 484);
            this.splitContainerDbc.SplitterDistance = 149;
            this.splitContainerDbc.TabIndex = 76;
            // 
            // panelListDbc
            // 
            this.panelListDbc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelListDbc.Controls.Add(this.dataGridViewListDbc);
            this.panelListDbc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelListDbc.Location = new System.Drawing.Point(0, 0);
            this.panelListDbc.Name = "panelListDbc";
            this.panelListDbc.Size = new System.Drawing.Size(230, 149);
            this.panelListDbc.TabIndex = 74;
            // 
            // dataGridViewListDbc
            // 
            this.dataGridViewListDbc.AllowUserToAddRows = false;
            this.dataGridViewListDbc.AllowUserToDeleteRows = false;
            this.dataGridViewListDbc.AllowUserToResizeRows = false;
            this.dataGridViewListDbc.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewListDbc.bIntervalColor = false;
            this.dataGridViewListDbc.bNeedDisableGray = false;
            this.dataGridViewListDbc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewListDbc.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewListDbc.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewListDbc.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewListDbc.ColumnHeadersHeight = 25;
            this.dataGridViewListDbc.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewListDbc.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDbcType,
            this.colInterfaceId,
            this.colPath,
            this.colListDbcFill});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewListDbc.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewListDbc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewListDbc.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewListDbc.EnableCellValueChanged = true;
            this.dataGridViewListDbc.EnableHeadersVisualStyles = false;
            this.dataGridViewListDbc.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewListDbc.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewListDbc.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewListDbc.Name = "dataGridViewListDbc";
            this.dataGridViewListDbc.ReDrawHead = false;
            this.dataGridViewListDbc.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewListDbc.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewListDbc.RowHeadersVisible = false;
            this.dataGridViewListDbc.RowHeadersWidth = 20;
            this.dataGridViewListDbc.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewListDbc.RowTemplate.Height = 25;
            this.dataGridViewListDbc.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewListDbc.Size = new System.Drawing.Size(228, 147);
            this.dataGridViewListDbc.TabIndex = 73;
            this.dataGridViewListDbc.VirtualMode = true;
            // 
            // colDbcType
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colDbcType.DefaultCellStyle = dataGridViewCellStyle4;
            this.colDbcType.HeaderText = "类型";
            this.colDbcType.Name = "colDbcType";
            this.colDbcType.ReadOnly = true;
            this.colDbcType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDbcType.Width = 45;
            // 
            // colInterfaceId
            // 
            this.colInterfaceId.HeaderText = "接口";
            this.colInterfaceId.Max = 8D;
            this.colInterfaceId.MaxInputLength = 1;
            this.colInterfaceId.Min = 0D;
            this.colInterfaceId.Name = "colInterfaceId";
            this.colInterfaceId.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colInterfaceId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colInterfaceId.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            this.colInterfaceId.Width = 45;
            // 
            // colPath
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colPath.DefaultCellStyle = dataGridViewCellStyle5;
            this.colPath.HeaderText = "目录";
            this.colPath.Name = "colPath";
            this.colPath.ReadOnly = true;
            this.colPath.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPath.Width = 200;
            // 
            // colListDbcFill
            // 
            this.colListDbcFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colListDbcFill.HeaderText = "";
            this.colListDbcFill.Name = "colListDbcFill";
            this.colListDbcFill.ReadOnly = true;
            this.colListDbcFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewCurDbc
            // 
            this.dataGridViewCurDbc.AllowUserToAddRows = false;
            this.dataGridViewCurDbc.AllowUserToDeleteRows = false;
            this.dataGridViewCurDbc.AllowUserToResizeRows = false;
            this.dataGridViewCurDbc.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewCurDbc.bIntervalColor = false;
            this.dataGridViewCurDbc.bNeedDisableGray = false;
            this.dataGridViewCurDbc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewCurDbc.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCurDbc.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCurDbc.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewCurDbc.ColumnHeadersHeight = 25;
            this.dataGridViewCurDbc.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewCurDbc.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colMsgName,
            this.colSigName,
            this.colSigComment,
            this.colCurDbcFill});
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCurDbc.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewCurDbc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewCurDbc.EnableCellValueChanged = true;
            this.dataGridViewCurDbc.EnableHeadersVisualStyles = false;
            this.dataGridViewCurDbc.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewCurDbc.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewCurDbc.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewCurDbc.Name = "dataGridViewCurDbc";
            this.dataGridViewCurDbc.ReDrawHead = false;
            this.dataGridViewCurDbc.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCurDbc.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewCurDbc.RowHeadersVisible = false;
            this.dataGridViewCurDbc.RowHeadersWidth = 20;
            this.dataGridViewCurDbc.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewCurDbc.RowTemplate.Height = 25;
            this.dataGridViewCurDbc.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewCurDbc.Size = new System.Drawing.Size(230, 331);
            this.dataGridViewCurDbc.TabIndex = 75;
            this.dataGridViewCurDbc.VirtualMode = true;
            // 
            // colMsgName
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colMsgName.DefaultCellStyle = dataGridViewCellStyle9;
            this.colMsgName.HeaderText = "消息";
            this.colMsgName.Name = "colMsgName";
            this.colMsgName.ReadOnly = true;
            this.colMsgName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMsgName.Width = 80;
            // 
            // colSigName
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colSigName.DefaultCellStyle = dataGridViewCellStyle10;
            this.colSigName.HeaderText = "信号";
            this.colSigName.Name = "colSigName";
            this.colSigName.ReadOnly = true;
            this.colSigName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSigName.Width = 150;
            // 
            // colSigComment
            // 
            this.colSigComment.HeaderText = "注释";
            this.colSigComment.Name = "colSigComment";
            this.colSigComment.ReadOnly = true;
            this.colSigComment.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colCurDbcFill
            // 
            this.colCurDbcFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colCurDbcFill.HeaderText = "";
            this.colCurDbcFill.Name = "colCurDbcFill";
            this.colCurDbcFill.ReadOnly = true;
            this.colCurDbcFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnDBCdetails
            // 
            this.btnDBCdetails.Location = new System.Drawing.Point(9, 4);
            this.btnDBCdetails.Name = "btnDBCdetails";
            this.btnDBCdetails.Size = new System.Drawing.Size(80, 23);
            this.btnDBCdetails.TabIndex = 20;
            this.btnDBCdetails.Text = "DBC编辑";
            this.btnDBCdetails.UseVisualStyleBackColor = true;
            // 
            // panelDockContainerSMBUS
            // 
            this.panelDockContainerSMBUS.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.panelDockContainerSMBUS.Controls.Add(this.panelSMBUS);
            this.panelDockContainerSMBUS.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDockContainerSMBUS.Location = new System.Drawing.Point(3, 26);
            this.panelDockContainerSMBUS.Name = "panelDockContainerSMBUS";
            this.panelDockContainerSMBUS.Size = new System.Drawing.Size(233, 520);
            this.panelDockContainerSMBUS.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerSMBUS.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainerSMBUS.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDockContainerSMBUS.Style.GradientAngle = 90;
            this.panelDockContainerSMBUS.TabIndex = 10;
            // 
            // panelSMBUS
            // 
            this.panelSMBUS.Controls.Add(this.txtFileNameSMBUS);
            this.panelSMBUS.Controls.Add(this.labFileNameSMBUS);
            this.panelSMBUS.Controls.Add(this.btnEditSMBUS);
            this.panelSMBUS.Controls.Add(this.txtDirSMBUS);
            this.panelSMBUS.Controls.Add(this.labDirSMBUS);
            this.panelSMBUS.Controls.Add(this.dataGridViewSMBUS);
            this.panelSMBUS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSMBUS.Location = new System.Drawing.Point(0, 0);
            this.panelSMBUS.Name = "panelSMBUS";
            this.panelSMBUS.Size = new System.Drawing.Size(233, 520);
            this.panelSMBUS.TabIndex = 1;
            // 
            // txtFileNameSMBUS
            // 
            this.txtFileNameSMBUS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFileNameSMBUS.Location = new System.Drawing.Point(64, 42);
            this.txtFileNameSMBUS.Name = "txtFileNameSMBUS";
            this.txtFileNameSMBUS.ReadOnly = true;
            this.txtFileNameSMBUS.Size = new System.Drawing.Size(162, 23);
            this.txtFileNameSMBUS.TabIndex = 23;
            // 
            // labFileNameSMBUS
            // 
            this.labFileNameSMBUS.AutoSize = true;
            this.labFileNameSMBUS.Location = new System.Drawing.Point(7, 46);
            this.labFileNameSMBUS.Name = "labFileNameSMBUS";
            this.labFileNameSMBUS.Size = new System.Drawing.Size(44, 17);
            this.labFileNameSMBUS.TabIndex = 22;
            this.labFileNameSMBUS.Text = "文件名";
            // 
            // btnEditSMBUS
            // 
            this.btnEditSMBUS.Location = new System.Drawing.Point(7, 70);
            this.btnEditSMBUS.Name = "btnEditSMBUS";
            this.btnEditSMBUS.Size = new System.Drawing.Size(80, 23);
            this.btnEditSMBUS.TabIndex = 20;
            this.btnEditSMBUS.Text = "SMBUS编辑";
            this.btnEditSMBUS.UseVisualStyleBackColor = true;
            // 
            // txtDirSMBUS
            // 
            this.txtDirSMBUS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDirSMBUS.Location = new System.Drawing.Point(64, 12);
            this.txtDirSMBUS.Name = "txtDirSMBUS";
            this.txtDirSMBUS.ReadOnly = true;
            this.txtDirSMBUS.Size = new System.Drawing.Size(162, 23);
            this.txtDirSMBUS.TabIndex = 11;
            // 
            // labDirSMBUS
            // 
            this.labDirSMBUS.AutoSize = true;
            this.labDirSMBUS.Location = new System.Drawing.Point(7, 16);
            this.labDirSMBUS.Name = "labDirSMBUS";
            this.labDirSMBUS.Size = new System.Drawing.Size(32, 17);
            this.labDirSMBUS.TabIndex = 10;
            this.labDirSMBUS.Text = "目录";
            // 
            // dataGridViewSMBUS
            // 
            this.dataGridViewSMBUS.AllowUserToAddRows = false;
            this.dataGridViewSMBUS.AllowUserToResizeRows = false;
            this.dataGridViewSMBUS.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewSMBUS.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewSMBUS.bIntervalColor = false;
            this.dataGridViewSMBUS.bNeedDisableGray = false;
            this.dataGridViewSMBUS.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewSMBUS.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSMBUS.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle11.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSMBUS.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewSMBUS.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSMBUS.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colChipName,
            this.colRegisterName,
            this.colRegisterAdrress,
            this.colBitName,
            this.colBitComment,
            this.colSmbusFill});
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewSMBUS.DefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridViewSMBUS.EnableCellValueChanged = true;
            this.dataGridViewSMBUS.EnableHeadersVisualStyles = false;
            this.dataGridViewSMBUS.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewSMBUS.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewSMBUS.Location = new System.Drawing.Point(4, 100);
            this.dataGridViewSMBUS.Name = "dataGridViewSMBUS";
            this.dataGridViewSMBUS.ReDrawHead = false;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridViewSMBUS.RowHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dataGridViewSMBUS.RowHeadersVisible = false;
            this.dataGridViewSMBUS.RowTemplate.Height = 23;
            this.dataGridViewSMBUS.Size = new System.Drawing.Size(224, 415);
            this.dataGridViewSMBUS.TabIndex = 1;
            this.dataGridViewSMBUS.VirtualMode = true;
            // 
            // colChipName
            // 
            this.colChipName.HeaderText = "芯片名";
            this.colChipName.Name = "colChipName";
            this.colChipName.ReadOnly = true;
            this.colChipName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colRegisterName
            // 
            this.colRegisterName.HeaderText = "寄存器名";
            this.colRegisterName.Name = "colRegisterName";
            this.colRegisterName.ReadOnly = true;
            this.colRegisterName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRegisterName.Width = 80;
            // 
            // colRegisterAdrress
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colRegisterAdrress.DefaultCellStyle = dataGridViewCellStyle14;
            this.colRegisterAdrress.HeaderText = "寄存器地址";
            this.colRegisterAdrress.Name = "colRegisterAdrress";
            this.colRegisterAdrress.ReadOnly = true;
            this.colRegisterAdrress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRegisterAdrress.Width = 110;
            // 
            // colBitName
            // 
            this.colBitName.HeaderText = "位名";
            this.colBitName.Name = "colBitName";
            this.colBitName.ReadOnly = true;
            this.colBitName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colBitComment
            // 
            this.colBitComment.HeaderText = "位注释";
            this.colBitComment.Name = "colBitComment";
            this.colBitComment.ReadOnly = true;
            this.colBitComment.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSmbusFill
            // 
            this.colSmbusFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSmbusFill.HeaderText = "";
            this.colSmbusFill.MinimumWidth = 3;
            this.colSmbusFill.Name = "colSmbusFill";
            this.colSmbusFill.ReadOnly = true;
            this.colSmbusFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panelDockContainerStepManager
            // 
            this.panelDockContainerStepManager.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelDockContainerStepManager.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.panelDockContainerStepManager.Controls.Add(this.panelStepManager);
            this.panelDockContainerStepManager.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDockContainerStepManager.Location = new System.Drawing.Point(3, 26);
            this.panelDockContainerStepManager.Name = "panelDockContainerStepManager";
            this.panelDockContainerStepManager.Size = new System.Drawing.Size(233, 520);
            this.panelDockContainerStepManager.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerStepManager.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainerStepManager.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDockContainerStepManager.Style.GradientAngle = 90;
            this.panelDockContainerStepManager.TabIndex = 2;
            // 
            // panelStepManager
            // 
            this.panelStepManager.BackColor = System.Drawing.SystemColors.Control;
            this.panelStepManager.Controls.Add(this.dataGridViewStep);
            this.panelStepManager.Controls.Add(this.lblStepList);
            this.panelStepManager.Controls.Add(this.btnStepFolderDelete);
            this.panelStepManager.Controls.Add(this.btnStepFolderAdd);
            this.panelStepManager.Controls.Add(this.btnStepSelectRoot);
            this.panelStepManager.Controls.Add(this.btnStepFolderSet);
            this.panelStepManager.Controls.Add(this.comboBaoxStepFolder);
            this.panelStepManager.Controls.Add(this.txtStepRoot);
            this.panelStepManager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelStepManager.Location = new System.Drawing.Point(0, 0);
            this.panelStepManager.Name = "panelStepManager";
            this.panelStepManager.Size = new System.Drawing.Size(233, 520);
            this.panelStepManager.TabIndex = 1;
            // 
            // dataGridViewStep
            // 
            this.dataGridViewStep.AllowUserToAddRows = false;
            this.dataGridViewStep.AllowUserToDeleteRows = false;
            this.dataGridViewStep.AllowUserToResizeColumns = false;
            this.dataGridViewStep.AllowUserToResizeRows = false;
            this.dataGridViewStep.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewStep.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewStep.bIntervalColor = false;
            this.dataGridViewStep.bNeedDisableGray = false;
            this.dataGridViewStep.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewStep.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewStep.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle15.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewStep.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.dataGridViewStep.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewStep.ColumnHeadersVisible = false;
            this.dataGridViewStep.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colStep});
            this.dataGridViewStep.ContextMenuStrip = this.contextMenuStripStepManager;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewStep.DefaultCellStyle = dataGridViewCellStyle16;
            this.dataGridViewStep.EnableCellValueChanged = true;
            this.dataGridViewStep.EnableHeadersVisualStyles = false;
            this.dataGridViewStep.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewStep.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridViewStep.Location = new System.Drawing.Point(1, 93);
            this.dataGridViewStep.MultiSelect = false;
            this.dataGridViewStep.Name = "dataGridViewStep";
            this.dataGridViewStep.ReDrawHead = false;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewStep.RowHeadersDefaultCellStyle = dataGridViewCellStyle17;
            this.dataGridViewStep.RowHeadersVisible = false;
            this.dataGridViewStep.RowTemplate.Height = 23;
            this.dataGridViewStep.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewStep.Size = new System.Drawing.Size(230, 424);
            this.dataGridViewStep.TabIndex = 69;
            this.dataGridViewStep.SelectionChanged += new System.EventHandler(this.dataGridViewStep_SelectionChanged);
            this.dataGridViewStep.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewStep_KeyDown);
            this.dataGridViewStep.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewStep_MouseClick);
            // 
            // colStep
            // 
            this.colStep.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colStep.HeaderText = "工步名称";
            this.colStep.Name = "colStep";
            this.colStep.ReadOnly = true;
            this.colStep.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStripStepManager
            // 
            this.contextMenuStripStepManager.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStripStepManager.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemDeleteStep,
            this.MenuItemModifyStepName,
            this.MenuItemOpenDir,
            this.MenuItemCopyStep,
            this.MenuItemPaseStep});
            this.contextMenuStripStepManager.Name = "contextMenuStripStepManager";
            this.contextMenuStripStepManager.Size = new System.Drawing.Size(173, 114);
            this.contextMenuStripStepManager.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripStepManager_Opening);
            // 
            // MenuItemDeleteStep
            // 
            this.MenuItemDeleteStep.Name = "MenuItemDeleteStep";
            this.MenuItemDeleteStep.Size = new System.Drawing.Size(172, 22);
            this.MenuItemDeleteStep.Text = "删除";
            this.MenuItemDeleteStep.Click += new System.EventHandler(this.MenuItemDeleteStep_Click);
            // 
            // MenuItemModifyStepName
            // 
            this.MenuItemModifyStepName.Name = "MenuItemModifyStepName";
            this.MenuItemModifyStepName.Size = new System.Drawing.Size(172, 22);
            this.MenuItemModifyStepName.Text = "修改文件名";
            this.MenuItemModifyStepName.Click += new System.EventHandler(this.MenuItemModifyStepName_Click);
            // 
            // MenuItemOpenDir
            // 
            this.MenuItemOpenDir.Name = "MenuItemOpenDir";
            this.MenuItemOpenDir.Size = new System.Drawing.Size(172, 22);
            this.MenuItemOpenDir.Text = "打开文件所在位置";
            this.MenuItemOpenDir.Click += new System.EventHandler(this.MenuItemOpenDir_Click);
            // 
            // MenuItemCopyStep
            // 
            this.MenuItemCopyStep.Name = "MenuItemCopyStep";
            this.MenuItemCopyStep.Size = new System.Drawing.Size(172, 22);
            this.MenuItemCopyStep.Text = "复制";
            this.MenuItemCopyStep.Click += new System.EventHandler(this.MenuItemCopyStep_Click);
            // 
            // MenuItemPaseStep
            // 
            this.MenuItemPaseStep.Name = "MenuItemPaseStep";
            this.MenuItemPaseStep.Size = new System.Drawing.Size(172, 22);
            this.MenuItemPaseStep.Text = "粘贴";
            this.MenuItemPaseStep.Click += new System.EventHandler(this.MenuItemPaseStep_Click);
            // 
            // lblStepList
            // 
            this.lblStepList.AutoSize = true;
            this.lblStepList.Location = new System.Drawing.Point(10, 75);
            this.lblStepList.Name = "lblStepList";
            this.lblStepList.Size = new System.Drawing.Size(80, 17);
            this.lblStepList.TabIndex = 68;
            this.lblStepList.Text = "工步文件列表";
            // 
            // btnStepFolderDelete
            // 
            this.btnStepFolderDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStepFolderDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStepFolderDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnStepFolderDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnStepFolderDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnStepFolderDelete.Image")));
            this.btnStepFolderDelete.Location = new System.Drawing.Point(178, 37);
            this.btnStepFolderDelete.Name = "btnStepFolderDelete";
            this.btnStepFolderDelete.Size = new System.Drawing.Size(22, 23);
            this.btnStepFolderDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnStepFolderDelete.TabIndex = 8;
            this.btnStepFolderDelete.Tooltip = "删除";
            this.btnStepFolderDelete.Click += new System.EventHandler(this.btnStepFolderDelete_Click);
            // 
            // btnStepFolderAdd
            // 
            this.btnStepFolderAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStepFolderAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStepFolderAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnStepFolderAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnStepFolderAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnStepFolderAdd.Image")));
            this.btnStepFolderAdd.Location = new System.Drawing.Point(154, 37);
            this.btnStepFolderAdd.Name = "btnStepFolderAdd";
            this.btnStepFolderAdd.Size = new System.Drawing.Size(22, 23);
            this.btnStepFolderAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnStepFolderAdd.TabIndex = 7;
            this.btnStepFolderAdd.Tooltip = "添加";
            this.btnStepFolderAdd.Click += new System.EventHandler(this.btnStepFolderAdd_Click);
            // 
            // btnStepSelectRoot
            // 
            this.btnStepSelectRoot.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStepSelectRoot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStepSelectRoot.BackColor = System.Drawing.Color.Transparent;
            this.btnStepSelectRoot.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnStepSelectRoot.Image = ((System.Drawing.Image)(resources.GetObject("btnStepSelectRoot.Image")));
            this.btnStepSelectRoot.Location = new System.Drawing.Point(205, 8);
            this.btnStepSelectRoot.Name = "btnStepSelectRoot";
            this.btnStepSelectRoot.Size = new System.Drawing.Size(22, 23);
            this.btnStepSelectRoot.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnStepSelectRoot.TabIndex = 6;
            this.btnStepSelectRoot.Tooltip = "选择根目录";
            this.btnStepSelectRoot.Click += new System.EventHandler(this.btnStepSelectRoot_Click);
            // 
            // btnStepFolderSet
            // 
            this.btnStepFolderSet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStepFolderSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStepFolderSet.BackColor = System.Drawing.Color.Transparent;
            this.btnStepFolderSet.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnStepFolderSet.Image = ((System.Drawing.Image)(resources.GetObject("btnStepFolderSet.Image")));
            this.btnStepFolderSet.Location = new System.Drawing.Point(204, 37);
            this.btnStepFolderSet.Name = "btnStepFolderSet";
            this.btnStepFolderSet.Size = new System.Drawing.Size(22, 23);
            this.btnStepFolderSet.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnStepFolderSet.TabIndex = 5;
            this.btnStepFolderSet.Tooltip = "设置";
            this.btnStepFolderSet.Click += new System.EventHandler(this.btnStepFolderSet_Click);
            // 
            // comboBaoxStepFolder
            // 
            this.comboBaoxStepFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBaoxStepFolder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBaoxStepFolder.FormattingEnabled = true;
            this.comboBaoxStepFolder.Location = new System.Drawing.Point(7, 38);
            this.comboBaoxStepFolder.Name = "comboBaoxStepFolder";
            this.comboBaoxStepFolder.Size = new System.Drawing.Size(144, 25);
            this.comboBaoxStepFolder.TabIndex = 3;
            this.comboBaoxStepFolder.SelectedIndexChanged += new System.EventHandler(this.comboBoxStepFolder_SelectedIndexChanged);
            // 
            // txtStepRoot
            // 
            this.txtStepRoot.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStepRoot.Location = new System.Drawing.Point(8, 10);
            this.txtStepRoot.Name = "txtStepRoot";
            this.txtStepRoot.ReadOnly = true;
            this.txtStepRoot.Size = new System.Drawing.Size(192, 23);
            this.txtStepRoot.TabIndex = 1;
            // 
            // panelDockContainerBarcodeManager
            // 
            this.panelDockContainerBarcodeManager.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.panelDockContainerBarcodeManager.Controls.Add(this.panelBarcodeManager);
            this.panelDockContainerBarcodeManager.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDockContainerBarcodeManager.Location = new System.Drawing.Point(3, 26);
            this.panelDockContainerBarcodeManager.Name = "panelDockContainerBarcodeManager";
            this.panelDockContainerBarcodeManager.Size = new System.Drawing.Size(233, 520);
            this.panelDockContainerBarcodeManager.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerBarcodeManager.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainerBarcodeManager.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDockContainerBarcodeManager.Style.GradientAngle = 90;
            this.panelDockContainerBarcodeManager.TabIndex = 4;
            // 
            // panelBarcodeManager
            // 
            this.panelBarcodeManager.Controls.Add(this.dataGridViewBarcode);
            this.panelBarcodeManager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBarcodeManager.Location = new System.Drawing.Point(0, 0);
            this.panelBarcodeManager.Name = "panelBarcodeManager";
            this.panelBarcodeManager.Size = new System.Drawing.Size(233, 520);
            this.panelBarcodeManager.TabIndex = 0;
            // 
            // dataGridViewBarcode
            // 
            this.dataGridViewBarcode.AllowUserToAddRows = false;
            this.dataGridViewBarcode.AllowUserToResizeRows = false;
            this.dataGridViewBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBarcode.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewBarcode.bIntervalColor = false;
            this.dataGridViewBarcode.bNeedDisableGray = false;
            this.dataGridViewBarcode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewBarcode.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewBarcode.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle18.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewBarcode.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle18;
            this.dataGridViewBarcode.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBarcode.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colBarcodeCheck,
            this.colBarcodeChl,
            this.colBarcode,
            this.colBdmsBarcode,
            this.colRemark});
            this.dataGridViewBarcode.ContextMenuStrip = this.contextMenuStripBarocde;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewBarcode.DefaultCellStyle = dataGridViewCellStyle19;
            this.dataGridViewBarcode.EnableCellValueChanged = true;
            this.dataGridViewBarcode.EnableHeadersVisualStyles = false;
            this.dataGridViewBarcode.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewBarcode.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewBarcode.Location = new System.Drawing.Point(4, 1);
            this.dataGridViewBarcode.Name = "dataGridViewBarcode";
            this.dataGridViewBarcode.ReDrawHead = false;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewBarcode.RowHeadersDefaultCellStyle = dataGridViewCellStyle20;
            this.dataGridViewBarcode.RowHeadersVisible = false;
            this.dataGridViewBarcode.RowTemplate.Height = 23;
            this.dataGridViewBarcode.Size = new System.Drawing.Size(222, 515);
            this.dataGridViewBarcode.TabIndex = 0;
            this.dataGridViewBarcode.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewBarcode_CellValidating);
            this.dataGridViewBarcode.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewBarcode_CellValueChanged);
            this.dataGridViewBarcode.SelectionChanged += new System.EventHandler(this.dataGridViewBarcode_SelectionChanged);
            this.dataGridViewBarcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewBarcode_KeyDown);
            this.dataGridViewBarcode.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewBarcode_MouseClick);
            // 
            // colBarcodeCheck
            // 
            this.colBarcodeCheck.HeaderText = "选择";
            this.colBarcodeCheck.Name = "colBarcodeCheck";
            this.colBarcodeCheck.Width = 40;
            // 
            // colBarcodeChl
            // 
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colBarcodeChl.DefaultCellStyle = dataGridViewCellStyle21;
            this.colBarcodeChl.HeaderText = "通道";
            this.colBarcodeChl.Name = "colBarcodeChl";
            this.colBarcodeChl.ReadOnly = true;
            this.colBarcodeChl.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colBarcodeChl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBarcodeChl.Width = 60;
            // 
            // colBarcode
            // 
            this.colBarcode.ChDoubleLen = false;
            this.colBarcode.HeaderText = "条码";
            this.colBarcode.Name = "colBarcode";
            this.colBarcode.RegexValue = "^\\/:*?\\\"<>|";
            this.colBarcode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colBarcode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBarcode.TextInputType = CommonCtrl.LimitTextBox.InputType.File;
            this.colBarcode.Width = 120;
            // 
            // colBdmsBarcode
            // 
            this.colBdmsBarcode.HeaderText = "BDMS条码";
            this.colBdmsBarcode.MaxInputLength = 100;
            this.colBdmsBarcode.Name = "colBdmsBarcode";
            this.colBdmsBarcode.RegexValue = "^\\/:*?\\\"<>|";
            this.colBdmsBarcode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colBdmsBarcode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBdmsBarcode.TextInputType = CommonCtrl.LimitTextBox.InputType.File;
            this.colBdmsBarcode.Width = 120;
            // 
            // colRemark
            // 
            this.colRemark.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colRemark.HeaderText = "备注";
            this.colRemark.MinimumWidth = 100;
            this.colRemark.Name = "colRemark";
            this.colRemark.RegexValue = "^\\/:*?\\\"<>|";
            this.colRemark.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colRemark.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRemark.TextInputType = CommonCtrl.LimitTextBox.InputType.File;
            // 
            // contextMenuStripBarocde
            // 
            this.contextMenuStripBarocde.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStripBarocde.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemSelect,
            this.MenuItemCancel,
            this.MenuItemDisplayAllChl,
            this.MenuItemImport,
            this.MenuItemExport,
            this.MenuScanAutoBarcode,
            this.MenuItemBarcodeCopy,
            this.MenuItemBarcodePaste,
            this.MenuItemBarcodeDel});
            this.contextMenuStripBarocde.Name = "contextMenuStripBarocde";
            this.contextMenuStripBarocde.Size = new System.Drawing.Size(149, 202);
            this.contextMenuStripBarocde.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripBarocde_Opening);
            // 
            // MenuItemSelect
            // 
            this.MenuItemSelect.Name = "MenuItemSelect";
            this.MenuItemSelect.Size = new System.Drawing.Size(148, 22);
            this.MenuItemSelect.Text = "选择";
            this.MenuItemSelect.Click += new System.EventHandler(this.MenuItemSelect_Click);
            // 
            // MenuItemCancel
            // 
            this.MenuItemCancel.Name = "MenuItemCancel";
            this.MenuItemCancel.Size = new System.Drawing.Size(148, 22);
            this.MenuItemCancel.Text = "取消";
            this.MenuItemCancel.Click += new System.EventHandler(this.MenuItemCancel_Click);
            // 
            // MenuItemDisplayAllChl
            // 
            this.MenuItemDisplayAllChl.Name = "MenuItemDisplayAllChl";
            this.MenuItemDisplayAllChl.Size = new System.Drawing.Size(148, 22);
            this.MenuItemDisplayAllChl.Text = "显示所有通道";
            this.MenuItemDisplayAllChl.Click += new System.EventHandler(this.MenuItemDisplayAllChl_Click);
            // 
            // MenuItemImport
            // 
            this.MenuItemImport.Name = "MenuItemImport";
            this.MenuItemImport.Size = new System.Drawing.Size(148, 22);
            this.MenuItemImport.Text = "导入";
            this.MenuItemImport.Click += new System.EventHandler(this.MenuItemImport_Click);
            // 
            // MenuItemExport
            // 
            this.MenuItemExport.Name = "MenuItemExport";
            this.MenuItemExport.Size = new System.Drawing.Size(148, 22);
            this.MenuItemExport.Text = "导出";
            this.MenuItemExport.Click += new System.EventHandler(this.MenuItemExport_Click);
            // 
            // MenuScanAutoBarcode
            // 
            this.MenuScanAutoBarcode.Name = "MenuScanAutoBarcode";
            this.MenuScanAutoBarcode.Size = new System.Drawing.Size(148, 22);
            this.MenuScanAutoBarcode.Text = "批量生成条码";
            this.MenuScanAutoBarcode.Click += new System.EventHandler(this.MenuScanAutoBarcode_Click);
            // 
            // MenuItemBarcodeCopy
            // 
            this.MenuItemBarcodeCopy.Name = "MenuItemBarcodeCopy";
            this.MenuItemBarcodeCopy.Size = new System.Drawing.Size(148, 22);
            this.MenuItemBarcodeCopy.Text = "复制";
            this.MenuItemBarcodeCopy.Click += new System.EventHandler(this.MenuItemBarcodeCopy_Click);
            // 
            // MenuItemBarcodePaste
            // 
            this.MenuItemBarcodePaste.Name = "MenuItemBarcodePaste";
            this.MenuItemBarcodePaste.Size = new System.Drawing.Size(148, 22);
            this.MenuItemBarcodePaste.Text = "粘贴";
            this.MenuItemBarcodePaste.Click += new System.EventHandler(this.MenuItemBarcodePaste_Click);
            // 
            // MenuItemBarcodeDel
            // 
            this.MenuItemBarcodeDel.Name = "MenuItemBarcodeDel";
            this.MenuItemBarcodeDel.Size = new System.Drawing.Size(148, 22);
            this.MenuItemBarcodeDel.Text = "删除";
            this.MenuItemBarcodeDel.Click += new System.EventHandler(this.MenuItemBarcodeDel_Click);
            // 
            // dockContainerItemStepManager
            // 
            this.dockContainerItemStepManager.Control = this.panelDockContainerStepManager;
            this.dockContainerItemStepManager.DefaultFloatingSize = new System.Drawing.Size(193, 290);
            this.dockContainerItemStepManager.GlobalItem = true;
            this.dockContainerItemStepManager.GlobalName = "TaskPane3";
            this.dockContainerItemStepManager.Name = "dockContainerItemStepManager";
            this.dockContainerItemStepManager.Text = "工步管理";
            // 
            // dockContainerItemBarcodeManager
            // 
            this.dockContainerItemBarcodeManager.Control = this.panelDockContainerBarcodeManager;
            this.dockContainerItemBarcodeManager.Name = "dockContainerItemBarcodeManager";
            this.dockContainerItemBarcodeManager.Text = "条码管理";
            // 
            // dockContainerItemBackup
            // 
            this.dockContainerItemBackup.Control = this.panelDockContainerBackup;
            this.dockContainerItemBackup.Name = "dockContainerItemBackup";
            this.dockContainerItemBackup.Text = "备份设置";
            // 
            // dockContainerItemDBC
            // 
            this.dockContainerItemDBC.Control = this.panelDockContainerDBC;
            this.dockContainerItemDBC.Name = "dockContainerItemDBC";
            this.dockContainerItemDBC.Text = "DBC";
            this.dockContainerItemDBC.Visible = false;
            // 
            // dockContainerItemSMBUS
            // 
            this.dockContainerItemSMBUS.Control = this.panelDockContainerSMBUS;
            this.dockContainerItemSMBUS.Name = "dockContainerItemSMBUS";
            this.dockContainerItemSMBUS.Text = "SMBUS";
            this.dockContainerItemSMBUS.Visible = false;
            // 
            // barTopDockSite
            // 
            this.barTopDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barTopDockSite.Dock = System.Windows.Forms.DockStyle.Top;
            this.barTopDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.barTopDockSite.Location = new System.Drawing.Point(0, 0);
            this.barTopDockSite.Name = "barTopDockSite";
            this.barTopDockSite.Size = new System.Drawing.Size(1111, 0);
            this.barTopDockSite.TabIndex = 12;
            this.barTopDockSite.TabStop = false;
            // 
            // barBottomDockSite
            // 
            this.barBottomDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barBottomDockSite.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barBottomDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.barBottomDockSite.Location = new System.Drawing.Point(0, 574);
            this.barBottomDockSite.Name = "barBottomDockSite";
            this.barBottomDockSite.Size = new System.Drawing.Size(1111, 0);
            this.barBottomDockSite.TabIndex = 13;
            this.barBottomDockSite.TabStop = false;
            // 
            // barRightDockSite
            // 
            this.barRightDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barRightDockSite.BackColor = System.Drawing.Color.White;
            this.barRightDockSite.Controls.Add(this.barRight);
            this.barRightDockSite.Dock = System.Windows.Forms.DockStyle.Right;
            this.barRightDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            new DevComponents.DotNetBar.DocumentBarContainer(this.barRight, 260, 574)}, DevComponents.DotNetBar.eOrientation.Horizontal);
            this.barRightDockSite.Location = new System.Drawing.Point(1111, 0);
            this.barRightDockSite.Name = "barRightDockSite";
            this.barRightDockSite.Size = new System.Drawing.Size(263, 574);
            this.barRightDockSite.TabIndex = 15;
            this.barRightDockSite.TabStop = false;
            // 
            // barRight
            // 
            this.barRight.AccessibleDescription = "DotNetBar Bar (barRight)";
            this.barRight.AccessibleName = "DotNetBar Bar";
            this.barRight.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.barRight.AutoSyncBarCaption = true;
            this.barRight.BackColor = System.Drawing.SystemColors.Control;
            this.barRight.CanCustomize = false;
            this.barRight.CanDockBottom = false;
            this.barRight.CanDockTop = false;
            this.barRight.CanMove = false;
            this.barRight.CanUndock = false;
            this.barRight.ColorScheme.BarBackground = System.Drawing.SystemColors.Control;
            this.barRight.ColorScheme.BarCaptionBackground = System.Drawing.SystemColors.Control;
            this.barRight.Controls.Add(this.panelDockContainerPrt);
            this.barRight.Controls.Add(this.panelDockContainerVar);
            this.barRight.Controls.Add(this.panelDockContainerRT);
            this.barRight.Controls.Add(this.panelDockContainerDF);
            this.barRight.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.barRight.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.ResizeHandle;
            this.barRight.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dockContainerItemPrt,
            this.dockContainerItemVar,
            this.dockContainerItemRT,
            this.dockContainerItemDF});
            this.barRight.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.barRight.Location = new System.Drawing.Point(3, 0);
            this.barRight.Name = "barRight";
            this.barRight.SelectedDockTab = 0;
            this.barRight.Size = new System.Drawing.Size(260, 574);
            this.barRight.Stretch = true;
            this.barRight.TabIndex = 0;
            this.barRight.TabStop = false;
            this.barRight.Text = "全局保护条件&&记录条件";
            // 
            // panelDockContainerPrt
            // 
            this.panelDockContainerPrt.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelDockContainerPrt.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.panelDockContainerPrt.Controls.Add(this.panelPrt);
            this.panelDockContainerPrt.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDockContainerPrt.Location = new System.Drawing.Point(3, 26);
            this.panelDockContainerPrt.Name = "panelDockContainerPrt";
            this.panelDockContainerPrt.Size = new System.Drawing.Size(254, 520);
            this.panelDockContainerPrt.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerPrt.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainerPrt.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDockContainerPrt.Style.GradientAngle = 90;
            this.panelDockContainerPrt.TabIndex = 2;
            this.panelDockContainerPrt.Text = "全局保护条件&记录条件";
            // 
            // panelPrt
            // 
            this.panelPrt.BackColor = System.Drawing.SystemColors.Control;
            this.panelPrt.Controls.Add(this.lblPrtSingleVoltHType);
            this.panelPrt.Controls.Add(this.lblPrtSingleVoltLType);
            this.panelPrt.Controls.Add(this.txtPrtSingleVoltH);
            this.panelPrt.Controls.Add(this.lblPrtSingleVoltHUnit);
            this.panelPrt.Controls.Add(this.txtPrtSingleVoltL);
            this.panelPrt.Controls.Add(this.lblPrtSingleVoltLUnit);
            this.panelPrt.Controls.Add(this.lblPrtTempHType);
            this.panelPrt.Controls.Add(this.lblPrtTempLType);
            this.panelPrt.Controls.Add(this.lblPrtTempHUnit);
            this.panelPrt.Controls.Add(this.txtPrtTempL);
            this.panelPrt.Controls.Add(this.txtPrtTempH);
            this.panelPrt.Controls.Add(this.lblPrtTempLUnit);
            this.panelPrt.Controls.Add(this.lblPrtMainEngHType);
            this.panelPrt.Controls.Add(this.lblPrtMainEngHUnit);
            this.panelPrt.Controls.Add(this.txtPrtMainEngH);
            this.panelPrt.Controls.Add(this.lblPrtMainCapHType);
            this.panelPrt.Controls.Add(this.lblPrtMainCurrHType);
            this.panelPrt.Controls.Add(this.lblPrtMainCurrLType);
            this.panelPrt.Controls.Add(this.lblPrtMainType);
            this.panelPrt.Controls.Add(this.lblPrtMainVoltHType);
            this.panelPrt.Controls.Add(this.lblPrtMainVoltLType);
            this.panelPrt.Controls.Add(this.lblRecordMainVoltType);
            this.panelPrt.Controls.Add(this.lblRecordMainTimeType);
            this.panelPrt.Controls.Add(this.lblRecordMainCurrType);
            this.panelPrt.Controls.Add(this.lblRecordMainType);
            this.panelPrt.Controls.Add(this.lblPrtMainCapHUnit);
            this.panelPrt.Controls.Add(this.txtPrtMainCapH);
            this.panelPrt.Controls.Add(this.lblPrtMainCurrHUnit);
            this.panelPrt.Controls.Add(this.txtPrtMainCurrL);
            this.panelPrt.Controls.Add(this.txtPrtMainCurrH);
            this.panelPrt.Controls.Add(this.lblPrtMainCurrLUnit);
            this.panelPrt.Controls.Add(this.txtPrtMainVoltH);
            this.panelPrt.Controls.Add(this.lblPrtMainVoltHUnit);
            this.panelPrt.Controls.Add(this.txtPrtMainVoltL);
            this.panelPrt.Controls.Add(this.lblPrtMainVoltLUnit);
            this.panelPrt.Controls.Add(this.lblRecordMainCurr);
            this.panelPrt.Controls.Add(this.lblRecordMainVolt);
            this.panelPrt.Controls.Add(this.lblRecordMainTime);
            this.panelPrt.Controls.Add(this.txtRecordMainCurr);
            this.panelPrt.Controls.Add(this.txtRecordMainVolt);
            this.panelPrt.Controls.Add(this.txtRecordMainTime);
            this.panelPrt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPrt.Location = new System.Drawing.Point(0, 0);
            this.panelPrt.Name = "panelPrt";
            this.panelPrt.Size = new System.Drawing.Size(254, 520);
            this.panelPrt.TabIndex = 2;
            this.panelPrt.Click += new System.EventHandler(this.StepEdit_MouseClick);
            // 
            // lblPrtSingleVoltHType
            // 
            this.lblPrtSingleVoltHType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrtSingleVoltHType.AutoSize = true;
            this.lblPrtSingleVoltHType.Location = new System.Drawing.Point(30, 374);
            this.lblPrtSingleVoltHType.Name = "lblPrtSingleVoltHType";
            this.lblPrtSingleVoltHType.Size = new System.Drawing.Size(80, 17);
            this.lblPrtSingleVoltHType.TabIndex = 111;
            this.lblPrtSingleVoltHType.Text = "单体电压上限";
            this.lblPrtSingleVoltHType.Click += new System.EventHandler(this.StepEdit_MouseClick);
            // 
            // lblPrtSingleVoltLType
            // 
            this.lblPrtSingleVoltLType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrtSingleVoltLType.AutoSize = true;
            this.lblPrtSingleVoltLType.Location = new System.Drawing.Point(30, 348);
            this.lblPrtSingleVoltLType.Name = "lblPrtSingleVoltLType";
            this.lblPrtSingleVoltLType.Size = new System.Drawing.Size(80, 17);
            this.lblPrtSingleVoltLType.TabIndex = 112;
            this.lblPrtSingleVoltLType.Text = "单体电压下限";
            this.lblPrtSingleVoltLType.Click += new System.EventHandler(this.StepEdit_MouseClick);
            // 
            // txtPrtSingleVoltH
            // 
            this.txtPrtSingleVoltH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrtSingleVoltH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPrtSingleVoltH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPrtSingleVoltH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPrtSingleVoltH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPrtSingleVoltH.Location = new System.Drawing.Point(125, 369);
            this.txtPrtSingleVoltH.MaxLength = 7;
            this.txtPrtSingleVoltH.Name = "txtPrtSingleVoltH";
            this.txtPrtSingleVoltH.Size = new System.Drawing.Size(75, 23);
            this.txtPrtSingleVoltH.TabIndex = 110;
            this.txtPrtSingleVoltH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrtSingleVoltH.TextEncode = null;
            this.txtPrtSingleVoltH.TextInputType = CommonCtrl.LimitTextBox.InputType.Digit;
            this.txtPrtSingleVoltH.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblPrtSingleVoltHUnit
            // 
            this.lblPrtSingleVoltHUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrtSingleVoltHUnit.AutoSize = true;
            this.lblPrtSingleVoltHUnit.Location = new System.Drawing.Point(208, 374);
            this.lblPrtSingleVoltHUnit.Name = "lblPrtSingleVoltHUnit";
            this.lblPrtSingleVoltHUnit.Size = new System.Drawing.Size(27, 17);
            this.lblPrtSingleVoltHUnit.TabIndex = 109;
            this.lblPrtSingleVoltHUnit.Text = "mV";
            this.lblPrtSingleVoltHUnit.Click += new System.EventHandler(this.StepEdit_MouseClick);
            // 
            // txtPrtSingleVoltL
            // 
            this.txtPrtSingleVoltL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrtSingleVoltL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPrtSingleVoltL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPrtSingleVoltL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPrtSingleVoltL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPrtSingleVoltL.Location = new System.Drawing.Point(125, 342);
            this.txtPrtSingleVoltL.MaxLength = 7;
            this.txtPrtSingleVoltL.Name = "txtPrtSingleVoltL";
            this.txtPrtSingleVoltL.Size = new System.Drawing.Size(75, 23);
            this.txtPrtSingleVoltL.TabIndex = 108;
            this.txtPrtSingleVoltL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrtSingleVoltL.TextEncode = null;
            this.txtPrtSingleVoltL.TextInputType = CommonCtrl.LimitTextBox.InputType.Digit;
            this.txtPrtSingleVoltL.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblPrtSingleVoltLUnit
            // 
            this.lblPrtSingleVoltLUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrtSingleVoltLUnit.AutoSize = true;
            this.lblPrtSingleVoltLUnit.Location = new System.Drawing.Point(208, 348);
            this.lblPrtSingleVoltLUnit.Name = "lblPrtSingleVoltLUnit";
            this.lblPrtSingleVoltLUnit.Size = new System.Drawing.Size(27, 17);
            this.lblPrtSingleVoltLUnit.TabIndex = 107;
            this.lblPrtSingleVoltLUnit.Text = "mV";
            this.lblPrtSingleVoltLUnit.Click += new System.EventHandler(this.StepEdit_MouseClick);
            // 
            // lblPrtTempHType
            // 
            this.lblPrtTempHType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrtTempHType.AutoSize = true;
            this.lblPrtTempHType.Location = new System.Drawing.Point(30, 320);
            this.lblPrtTempHType.Name = "lblPrtTempHType";
            this.lblPrtTempHType.Size = new System.Drawing.Size(56, 17);
            this.lblPrtTempHType.TabIndex = 105;
            this.lblPrtTempHType.Text = "温度上限";
            this.lblPrtTempHType.Click += new System.EventHandler(this.StepEdit_MouseClick);
            // 
            // lblPrtTempLType
            // 
            this.lblPrtTempLType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrtTempLType.AutoSize = true;
            this.lblPrtTempLType.Location = new System.Drawing.Point(30, 293);
            this.lblPrtTempLType.Name = "lblPrtTempLType";
            this.lblPrtTempLType.Size = new System.Drawing.Size(56, 17);
            this.lblPrtTempLType.TabIndex = 106;
            this.lblPrtTempLType.Text = "温度下限";
            this.lblPrtTempLType.Click += new System.EventHandler(this.StepEdit_MouseClick);
            // 
            // lblPrtTempHUnit
            // 
            this.lblPrtTempHUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrtTempHUnit.AutoSize = true;
            this.lblPrtTempHUnit.Location = new System.Drawing.Point(208, 320);
            this.lblPrtTempHUnit.Name = "lblPrtTempHUnit";
            this.lblPrtTempHUnit.Size = new System.Drawing.Size(20, 17);
            this.lblPrtTempHUnit.TabIndex = 102;
            this.lblPrtTempHUnit.Text = "℃";
            this.lblPrtTempHUnit.Click += new System.EventHandler(this.StepEdit_MouseClick);
            // 
            // txtPrtTempL
            // 
            this.txtPrtTempL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrtTempL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPrtTempL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPrtTempL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPrtTempL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPrtTempL.Location = new System.Drawing.Point(125, 289);
            this.txtPrtTempL.MaxLength = 7;
            this.txtPrtTempL.Name = "txtPrtTempL";
            this.txtPrtTempL.Size = new System.Drawing.Size(75, 23);
            this.txtPrtTempL.TabIndex = 103;
            this.txtPrtTempL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrtTempL.TextEncode = null;
            this.txtPrtTempL.TextInputType = CommonCtrl.LimitTextBox.InputType.Digit;
            this.txtPrtTempL.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // txtPrtTempH
            // 
            this.txtPrtTempH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrtTempH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPrtTempH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPrtTempH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPrtTempH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPrtTempH.Location = new System.Drawing.Point(125, 316);
            this.txtPrtTempH.MaxLength = 7;
            this.txtPrtTempH.Name = "txtPrtTempH";
            this.txtPrtTempH.Size = new System.Drawing.Size(75, 23);
            this.txtPrtTempH.TabIndex = 104;
            this.txtPrtTempH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrtTempH.TextEncode = null;
            this.txtPrtTempH.TextInputType = CommonCtrl.LimitTextBox.InputType.Digit;
            this.txtPrtTempH.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblPrtTempLUnit
            // 
            this.lblPrtTempLUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrtTempLUnit.AutoSize = true;
            this.lblPrtTempLUnit.Location = new System.Drawing.Point(208, 293);
            this.lblPrtTempLUnit.Name = "lblPrtTempLUnit";
            this.lblPrtTempLUnit.Size = new System.Drawing.Size(20, 17);
            this.lblPrtTempLUnit.TabIndex = 101;
            this.lblPrtTempLUnit.Text = "℃";
            this.lblPrtTempLUnit.Click += new System.EventHandler(this.StepEdit_MouseClick);
            // 
            // lblPrtMainEngHType
            // 
            this.lblPrtMainEngHType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrtMainEngHType.AutoSize = true;
            this.lblPrtMainEngHType.Location = new System.Drawing.Point(30, 266);
            this.lblPrtMainEngHType.Name = "lblPrtMainEngHType";
            this.lblPrtMainEngHType.Size = new System.Drawing.Size(56, 17);
            this.lblPrtMainEngHType.TabIndex = 100;
            this.lblPrtMainEngHType.Text = "能量上限";
            this.lblPrtMainEngHType.Click += new System.EventHandler(this.StepEdit_MouseClick);
            // 
            // lblPrtMainEngHUnit
            // 
            this.lblPrtMainEngHUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrtMainEngHUnit.AutoSize = true;
            this.lblPrtMainEngHUnit.Location = new System.Drawing.Point(208, 266);
            this.lblPrtMainEngHUnit.Name = "lblPrtMainEngHUnit";
            this.lblPrtMainEngHUnit.Size = new System.Drawing.Size(27, 17);
            this.lblPrtMainEngHUnit.TabIndex = 98;
            this.lblPrtMainEngHUnit.Text = "Wh";
            this.lblPrtMainEngHUnit.Click += new System.EventHandler(this.StepEdit_MouseClick);
            // 
            // txtPrtMainEngH
            // 
            this.txtPrtMainEngH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrtMainEngH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPrtMainEngH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPrtMainEngH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPrtMainEngH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPrtMainEngH.Location = new System.Drawing.Point(125, 261);
            this.txtPrtMainEngH.MaxLength = 7;
            this.txtPrtMainEngH.Name = "txtPrtMainEngH";
            this.txtPrtMainEngH.Size = new System.Drawing.Size(75, 23);
            this.txtPrtMainEngH.TabIndex = 99;
            this.txtPrtMainEngH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrtMainEngH.TextEncode = null;
            this.txtPrtMainEngH.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            this.txtPrtMainEngH.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblPrtMainCapHType
            // 
            this.lblPrtMainCapHType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrtMainCapHType.AutoSize = true;
            this.lblPrtMainCapHType.Location = new System.Drawing.Point(30, 238);
            this.lblPrtMainCapHType.Name = "lblPrtMainCapHType";
            this.lblPrtMainCapHType.Size = new System.Drawing.Size(56, 17);
            this.lblPrtMainCapHType.TabIndex = 97;
            this.lblPrtMainCapHType.Text = "容量上限";
            this.lblPrtMainCapHType.Click += new System.EventHandler(this.StepEdit_MouseClick);
            // 
            // lblPrtMainCurrHType
            // 
            this.lblPrtMainCurrHType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrtMainCurrHType.AutoSize = true;
            this.lblPrtMainCurrHType.Location = new System.Drawing.Point(30, 211);
            this.lblPrtMainCurrHType.Name = "lblPrtMainCurrHType";
            this.lblPrtMainCurrHType.Size = new System.Drawing.Size(56, 17);
            this.lblPrtMainCurrHType.TabIndex = 94;
            this.lblPrtMainCurrHType.Text = "电流上限";
            this.lblPrtMainCurrHType.Click += new System.EventHandler(this.StepEdit_MouseClick);
            // 
            // lblPrtMainCurrLType
            // 
            this.lblPrtMainCurrLType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrtMainCurrLType.AutoSize = true;
            this.lblPrtMainCurrLType.Location = new System.Drawing.Point(30, 184);
            this.lblPrtMainCurrLType.Name = "lblPrtMainCurrLType";
            this.lblPrtMainCurrLType.Size = new System.Drawing.Size(56, 17);
            this.lblPrtMainCurrLType.TabIndex = 95;
            this.lblPrtMainCurrLType.Text = "电流下限";
            this.lblPrtMainCurrLType.Click += new System.EventHandler(this.StepEdit_MouseClick);
            // 
            // lblPrtMainType
            // 
            this.lblPrtMainType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrtMainType.AutoSize = true;
            this.lblPrtMainType.Location = new System.Drawing.Point(30, 110);
            this.lblPrtMainType.Name = "lblPrtMainType";
            this.lblPrtMainType.Size = new System.Drawing.Size(56, 17);
            this.lblPrtMainType.TabIndex = 93;
            this.lblPrtMainType.Text = "保护条件";
            this.lblPrtMainType.Click += new System.EventHandler(this.StepEdit_MouseClick);
            // 
            // lblPrtMainVoltHType
            // 
            this.lblPrtMainVoltHType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrtMainVoltHType.AutoSize = true;
            this.lblPrtMainVoltHType.Location = new System.Drawing.Point(30, 158);
            this.lblPrtMainVoltHType.Name = "lblPrtMainVoltHType";
            this.lblPrtMainVoltHType.Size = new System.Drawing.Size(56, 17);
            this.lblPrtMainVoltHType.TabIndex = 91;
            this.lblPrtMainVoltHType.Text = "电压上限";
            this.lblPrtMainVoltHType.Click += new System.EventHandler(this.StepEdit_MouseClick);
            // 
            // lblPrtMainVoltLType
            // 
            this.lblPrtMainVoltLType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrtMainVoltLType.AutoSize = true;
            this.lblPrtMainVoltLType.Location = new System.Drawing.Point(30, 132);
            this.lblPrtMainVoltLType.Name = "lblPrtMainVoltLType";
            this.lblPrtMainVoltLType.Size = new System.Drawing.Size(56, 17);
            this.lblPrtMainVoltLType.TabIndex = 92;
            this.lblPrtMainVoltLType.Text = "电压下限";
            this.lblPrtMainVoltLType.Click += new System.EventHandler(this.StepEdit_MouseClick);
            // 
            // lblRecordMainVoltType
            // 
            this.lblRecordMainVoltType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRecordMainVoltType.AutoSize = true;
            this.lblRecordMainVoltType.Location = new System.Drawing.Point(30, 63);
            this.lblRecordMainVoltType.Name = "lblRecordMainVoltType";
            this.lblRecordMainVoltType.Size = new System.Drawing.Size(32, 17);
            this.lblRecordMainVoltType.TabIndex = 89;
            this.lblRecordMainVoltType.Text = "电压";
            this.lblRecordMainVoltType.Click += new System.EventHandler(this.StepEdit_MouseClick);
            // 
            // lblRecordMainTimeType
            // 
            this.lblRecordMainTimeType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRecordMainTimeType.AutoSize = true;
            this.lblRecordMainTimeType.Location = new System.Drawing.Point(30, 37);
            this.lblRecordMainTimeType.Name = "lblRecordMainTimeType";
            this.lblRecordMainTimeType.Size = new System.Drawing.Size(32, 17);
            this.lblRecordMainTimeType.TabIndex = 90;
            this.lblRecordMainTimeType.Text = "时间";
            this.lblRecordMainTimeType.Click += new System.EventHandler(this.StepEdit_MouseClick);
            // 
            // lblRecordMainCurrType
            // 
            this.lblRecordMainCurrType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRecordMainCurrType.AutoSize = true;
            this.lblRecordMainCurrType.Location = new System.Drawing.Point(30, 86);
            this.lblRecordMainCurrType.Name = "lblRecordMainCurrType";
            this.lblRecordMainCurrType.Size = new System.Drawing.Size(32, 17);
            this.lblRecordMainCurrType.TabIndex = 88;
            this.lblRecordMainCurrType.Text = "电流";
            this.lblRecordMainCurrType.Click += new System.EventHandler(this.StepEdit_MouseClick);
            // 
            // lblRecordMainType
            // 
            this.lblRecordMainType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRecordMainType.AutoSize = true;
            this.lblRecordMainType.Location = new System.Drawing.Point(30, 11);
            this.lblRecordMainType.Name = "lblRecordMainType";
            this.lblRecordMainType.Size = new System.Drawing.Size(56, 17);
            this.lblRecordMainType.TabIndex = 81;
            this.lblRecordMainType.Text = "记录条件";
            this.lblRecordMainType.Click += new System.EventHandler(this.StepEdit_MouseClick);
            // 
            // lblPrtMainCapHUnit
            // 
            this.lblPrtMainCapHUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrtMainCapHUnit.AutoSize = true;
            this.lblPrtMainCapHUnit.Location = new System.Drawing.Point(208, 238);
            this.lblPrtMainCapHUnit.Name = "lblPrtMainCapHUnit";
            this.lblPrtMainCapHUnit.Size = new System.Drawing.Size(23, 17);
            this.lblPrtMainCapHUnit.TabIndex = 36;
            this.lblPrtMainCapHUnit.Text = "Ah";
            this.lblPrtMainCapHUnit.Click += new System.EventHandler(this.StepEdit_MouseClick);
            // 
            // txtPrtMainCapH
            // 
            this.txtPrtMainCapH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrtMainCapH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPrtMainCapH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPrtMainCapH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPrtMainCapH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPrtMainCapH.Location = new System.Drawing.Point(125, 234);
            this.txtPrtMainCapH.MaxLength = 7;
            this.txtPrtMainCapH.Name = "txtPrtMainCapH";
            this.txtPrtMainCapH.Size = new System.Drawing.Size(75, 23);
            this.txtPrtMainCapH.TabIndex = 39;
            this.txtPrtMainCapH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrtMainCapH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPrtMainCapH.TextEncode")));
            this.txtPrtMainCapH.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            this.txtPrtMainCapH.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblPrtMainCurrHUnit
            // 
            this.lblPrtMainCurrHUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrtMainCurrHUnit.AutoSize = true;
            this.lblPrtMainCurrHUnit.Location = new System.Drawing.Point(208, 211);
            this.lblPrtMainCurrHUnit.Name = "lblPrtMainCurrHUnit";
            this.lblPrtMainCurrHUnit.Size = new System.Drawing.Size(27, 17);
            this.lblPrtMainCurrHUnit.TabIndex = 31;
            this.lblPrtMainCurrHUnit.Text = "mA";
            this.lblPrtMainCurrHUnit.Click += new System.EventHandler(this.StepEdit_MouseClick);
            // 
            // txtPrtMainCurrL
            // 
            this.txtPrtMainCurrL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrtMainCurrL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPrtMainCurrL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPrtMainCurrL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPrtMainCurrL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPrtMainCurrL.Location = new System.Drawing.Point(125, 180);
            this.txtPrtMainCurrL.MaxLength = 7;
            this.txtPrtMainCurrL.Name = "txtPrtMainCurrL";
            this.txtPrtMainCurrL.Size = new System.Drawing.Size(75, 23);
            this.txtPrtMainCurrL.TabIndex = 33;
            this.txtPrtMainCurrL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrtMainCurrL.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPrtMainCurrL.TextEncode")));
            this.txtPrtMainCurrL.TextInputType = CommonCtrl.LimitTextBox.InputType.Digit;
            this.txtPrtMainCurrL.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // txtPrtMainCurrH
            // 
            this.txtPrtMainCurrH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrtMainCurrH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPrtMainCurrH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPrtMainCurrH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPrtMainCurrH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPrtMainCurrH.Location = new System.Drawing.Point(125, 207);
            this.txtPrtMainCurrH.MaxLength = 7;
            this.txtPrtMainCurrH.Name = "txtPrtMainCurrH";
            this.txtPrtMainCurrH.Size = new System.Drawing.Size(75, 23);
            this.txtPrtMainCurrH.TabIndex = 35;
            this.txtPrtMainCurrH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrtMainCurrH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPrtMainCurrH.TextEncode")));
            this.txtPrtMainCurrH.TextInputType = CommonCtrl.LimitTextBox.InputType.Digit;
            this.txtPrtMainCurrH.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblPrtMainCurrLUnit
            // 
            this.lblPrtMainCurrLUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrtMainCurrLUnit.AutoSize = true;
            this.lblPrtMainCurrLUnit.Location = new System.Drawing.Point(208, 184);
            this.lblPrtMainCurrLUnit.Name = "lblPrtMainCurrLUnit";
            this.lblPrtMainCurrLUnit.Size = new System.Drawing.Size(27, 17);
            this.lblPrtMainCurrLUnit.TabIndex = 30;
            this.lblPrtMainCurrLUnit.Text = "mA";
            this.lblPrtMainCurrLUnit.Click += new System.EventHandler(this.StepEdit_MouseClick);
            // 
            // txtPrtMainVoltH
            // 
            this.txtPrtMainVoltH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrtMainVoltH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPrtMainVoltH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPrtMainVoltH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPrtMainVoltH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPrtMainVoltH.Location = new System.Drawing.Point(125, 153);
            this.txtPrtMainVoltH.MaxLength = 7;
            this.txtPrtMainVoltH.Name = "txtPrtMainVoltH";
            this.txtPrtMainVoltH.Size = new System.Drawing.Size(75, 23);
            this.txtPrtMainVoltH.TabIndex = 29;
            this.txtPrtMainVoltH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrtMainVoltH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPrtMainVoltH.TextEncode")));
            this.txtPrtMainVoltH.TextInputType = CommonCtrl.LimitTextBox.InputType.Digit;
            this.txtPrtMainVoltH.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblPrtMainVoltHUnit
            // 
            this.lblPrtMainVoltHUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrtMainVoltHUnit.AutoSize = true;
            this.lblPrtMainVoltHUnit.Location = new System.Drawing.Point(208, 158);
            this.lblPrtMainVoltHUnit.Name = "lblPrtMainVoltHUnit";
            this.lblPrtMainVoltHUnit.Size = new System.Drawing.Size(27, 17);
            this.lblPrtMainVoltHUnit.TabIndex = 27;
            this.lblPrtMainVoltHUnit.Text = "mV";
            this.lblPrtMainVoltHUnit.Click += new System.EventHandler(this.StepEdit_MouseClick);
            // 
            // txtPrtMainVoltL
            // 
            this.txtPrtMainVoltL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrtMainVoltL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPrtMainVoltL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPrtMainVoltL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPrtMainVoltL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPrtMainVoltL.Location = new System.Drawing.Point(125, 126);
            this.txtPrtMainVoltL.MaxLength = 7;
            this.txtPrtMainVoltL.Name = "txtPrtMainVoltL";
            this.txtPrtMainVoltL.Size = new System.Drawing.Size(75, 23);
            this.txtPrtMainVoltL.TabIndex = 26;
            this.txtPrtMainVoltL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrtMainVoltL.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPrtMainVoltL.TextEncode")));
            this.txtPrtMainVoltL.TextInputType = CommonCtrl.LimitTextBox.InputType.Digit;
            this.txtPrtMainVoltL.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblPrtMainVoltLUnit
            // 
            this.lblPrtMainVoltLUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrtMainVoltLUnit.AutoSize = true;
            this.lblPrtMainVoltLUnit.Location = new System.Drawing.Point(208, 132);
            this.lblPrtMainVoltLUnit.Name = "lblPrtMainVoltLUnit";
            this.lblPrtMainVoltLUnit.Size = new System.Drawing.Size(27, 17);
            this.lblPrtMainVoltLUnit.TabIndex = 24;
            this.lblPrtMainVoltLUnit.Text = "mV";
            this.lblPrtMainVoltLUnit.Click += new System.EventHandler(this.StepEdit_MouseClick);
            // 
            // lblRecordMainCurr
            // 
            this.lblRecordMainCurr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRecordMainCurr.AutoSize = true;
            this.lblRecordMainCurr.Location = new System.Drawing.Point(208, 86);
            this.lblRecordMainCurr.Name = "lblRecordMainCurr";
            this.lblRecordMainCurr.Size = new System.Drawing.Size(27, 17);
            this.lblRecordMainCurr.TabIndex = 23;
            this.lblRecordMainCurr.Text = "mA";
            this.lblRecordMainCurr.Click += new System.EventHandler(this.StepEdit_MouseClick);
            // 
            // lblRecordMainVolt
            // 
            this.lblRecordMainVolt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRecordMainVolt.AutoSize = true;
            this.lblRecordMainVolt.Location = new System.Drawing.Point(208, 63);
            this.lblRecordMainVolt.Name = "lblRecordMainVolt";
            this.lblRecordMainVolt.Size = new System.Drawing.Size(27, 17);
            this.lblRecordMainVolt.TabIndex = 22;
            this.lblRecordMainVolt.Text = "mV";
            this.lblRecordMainVolt.Click += new System.EventHandler(this.StepEdit_MouseClick);
            // 
            // lblRecordMainTime
            // 
            this.lblRecordMainTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRecordMainTime.AutoSize = true;
            this.lblRecordMainTime.Location = new System.Drawing.Point(208, 37);
            this.lblRecordMainTime.Name = "lblRecordMainTime";
            this.lblRecordMainTime.Size = new System.Drawing.Size(27, 17);
            this.lblRecordMainTime.TabIndex = 15;
            this.lblRecordMainTime.Text = "sec";
            this.lblRecordMainTime.Click += new System.EventHandler(this.StepEdit_MouseClick);
            // 
            // txtRecordMainCurr
            // 
            this.txtRecordMainCurr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRecordMainCurr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtRecordMainCurr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRecordMainCurr.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRecordMainCurr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRecordMainCurr.Location = new System.Drawing.Point(125, 82);
            this.txtRecordMainCurr.MaxLength = 7;
            this.txtRecordMainCurr.Name = "txtRecordMainCurr";
            this.txtRecordMainCurr.Size = new System.Drawing.Size(75, 23);
            this.txtRecordMainCurr.TabIndex = 21;
            this.txtRecordMainCurr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRecordMainCurr.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRecordMainCurr.TextEncode")));
            this.txtRecordMainCurr.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            this.txtRecordMainCurr.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // txtRecordMainVolt
            // 
            this.txtRecordMainVolt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRecordMainVolt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtRecordMainVolt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRecordMainVolt.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRecordMainVolt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRecordMainVolt.Location = new System.Drawing.Point(125, 57);
            this.txtRecordMainVolt.MaxLength = 7;
            this.txtRecordMainVolt.Name = "txtRecordMainVolt";
            this.txtRecordMainVolt.Size = new System.Drawing.Size(75, 23);
            this.txtRecordMainVolt.TabIndex = 19;
            this.txtRecordMainVolt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRecordMainVolt.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRecordMainVolt.TextEncode")));
            this.txtRecordMainVolt.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            this.txtRecordMainVolt.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // txtRecordMainTime
            // 
            this.txtRecordMainTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRecordMainTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtRecordMainTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRecordMainTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRecordMainTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRecordMainTime.Location = new System.Drawing.Point(125, 32);
            this.txtRecordMainTime.MaxLength = 7;
            this.txtRecordMainTime.Name = "txtRecordMainTime";
            this.txtRecordMainTime.Size = new System.Drawing.Size(75, 23);
            this.txtRecordMainTime.TabIndex = 17;
            this.txtRecordMainTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRecordMainTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRecordMainTime.TextEncode")));
            this.txtRecordMainTime.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            this.txtRecordMainTime.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // panelDockContainerVar
            // 
            this.panelDockContainerVar.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.panelDockContainerVar.Controls.Add(this.panelVar);
            this.panelDockContainerVar.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDockContainerVar.Location = new System.Drawing.Point(3, 26);
            this.panelDockContainerVar.Name = "panelDockContainerVar";
            this.panelDockContainerVar.Size = new System.Drawing.Size(254, 520);
            this.panelDockContainerVar.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerVar.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainerVar.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDockContainerVar.Style.GradientAngle = 90;
            this.panelDockContainerVar.TabIndex = 4;
            // 
            // panelVar
            // 
            this.panelVar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelVar.Location = new System.Drawing.Point(0, 0);
            this.panelVar.Name = "panelVar";
            this.panelVar.Size = new System.Drawing.Size(254, 520);
            this.panelVar.TabIndex = 0;
            // 
            // panelDockContainerRT
            // 
            this.panelDockContainerRT.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.panelDockContainerRT.Controls.Add(this.panelRT);
            this.panelDockContainerRT.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDockContainerRT.Location = new System.Drawing.Point(3, 26);
            this.panelDockContainerRT.Name = "panelDockContainerRT";
            this.panelDockContainerRT.Size = new System.Drawing.Size(254, 520);
            this.panelDockContainerRT.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerRT.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainerRT.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDockContainerRT.Style.GradientAngle = 90;
            this.panelDockContainerRT.TabIndex = 6;
            // 
            // panelRT
            // 
            this.panelRT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRT.Location = new System.Drawing.Point(0, 0);
            this.panelRT.Name = "panelRT";
            this.panelRT.Size = new System.Drawing.Size(254, 520);
            this.panelRT.TabIndex = 1;
            // 
            // panelDockContainerDF
            // 
            this.panelDockContainerDF.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.panelDockContainerDF.Controls.Add(this.panelDF);
            this.panelDockContainerDF.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDockContainerDF.Location = new System.Drawing.Point(3, 26);
            this.panelDockContainerDF.Name = "panelDockContainerDF";
            this.panelDockContainerDF.Size = new System.Drawing.Size(254, 520);
            this.panelDockContainerDF.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerDF.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainerDF.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDockContainerDF.Style.GradientAngle = 90;
            this.panelDockContainerDF.TabIndex = 7;
            // 
            // panelDF
            // 
            this.panelDF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDF.Location = new System.Drawing.Point(0, 0);
            this.panelDF.Name = "panelDF";
            this.panelDF.Size = new System.Drawing.Size(254, 520);
            this.panelDF.TabIndex = 1;
            // 
            // dockContainerItemPrt
            // 
            this.dockContainerItemPrt.Control = this.panelDockContainerPrt;
            this.dockContainerItemPrt.DefaultFloatingSize = new System.Drawing.Size(193, 290);
            this.dockContainerItemPrt.GlobalItem = true;
            this.dockContainerItemPrt.GlobalName = "TaskPane1";
            this.dockContainerItemPrt.Name = "dockContainerItemPrt";
            this.dockContainerItemPrt.Text = "全局保护条件&&记录条件";
            // 
            // dockContainerItemVar
            // 
            this.dockContainerItemVar.Control = this.panelDockContainerVar;
            this.dockContainerItemVar.Name = "dockContainerItemVar";
            this.dockContainerItemVar.Text = "变量管理";
            // 
            // dockContainerItemRT
            // 
            this.dockContainerItemRT.Control = this.panelDockContainerRT;
            this.dockContainerItemRT.Name = "dockContainerItemRT";
            this.dockContainerItemRT.Text = "显示设置";
            // 
            // dockContainerItemDF
            // 
            this.dockContainerItemDF.Control = this.panelDockContainerDF;
            this.dockContainerItemDF.Name = "dockContainerItemDF";
            this.dockContainerItemDF.Text = "记录设置";
            // 
            // dockSiteRigth
            // 
            this.dockSiteRigth.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSiteRigth.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSiteRigth.Location = new System.Drawing.Point(1374, 0);
            this.dockSiteRigth.Name = "dockSiteRigth";
            this.dockSiteRigth.Size = new System.Drawing.Size(0, 574);
            this.dockSiteRigth.TabIndex = 17;
            this.dockSiteRigth.TabStop = false;
            // 
            // dockSiteLeft
            // 
            this.dockSiteLeft.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSiteLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSiteLeft.Location = new System.Drawing.Point(0, 0);
            this.dockSiteLeft.Name = "dockSiteLeft";
            this.dockSiteLeft.Size = new System.Drawing.Size(0, 574);
            this.dockSiteLeft.TabIndex = 16;
            this.dockSiteLeft.TabStop = false;
            // 
            // dockSiteTop
            // 
            this.dockSiteTop.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSiteTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSiteTop.Location = new System.Drawing.Point(0, 0);
            this.dockSiteTop.Name = "dockSiteTop";
            this.dockSiteTop.Size = new System.Drawing.Size(1374, 0);
            this.dockSiteTop.TabIndex = 18;
            this.dockSiteTop.TabStop = false;
            // 
            // dockSiteBottom
            // 
            this.dockSiteBottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSiteBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSiteBottom.Location = new System.Drawing.Point(0, 574);
            this.dockSiteBottom.Name = "dockSiteBottom";
            this.dockSiteBottom.Size = new System.Drawing.Size(1374, 0);
            this.dockSiteBottom.TabIndex = 19;
            this.dockSiteBottom.TabStop = false;
            // 
            // txtAppleName
            // 
            this.txtAppleName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAppleName.Location = new System.Drawing.Point(79, 10);
            this.txtAppleName.Name = "txtAppleName";
            this.txtAppleName.Size = new System.Drawing.Size(148, 21);
            this.txtAppleName.TabIndex = 2;
            // 
            // lblAppleName
            // 
            this.lblAppleName.AutoSize = true;
            this.lblAppleName.Location = new System.Drawing.Point(3, 16);
            this.lblAppleName.Name = "lblAppleName";
            this.lblAppleName.Size = new System.Drawing.Size(41, 12);
            this.lblAppleName.TabIndex = 1;
            this.lblAppleName.Text = "文件名";
            // 
            // dotNetBarManager
            // 
            this.dotNetBarManager.AllowUserBarCustomize = false;
            this.dotNetBarManager.BottomDockSite = this.barBottomDockSite;
            this.dotNetBarManager.LeftDockSite = this.barLeftDockSite;
            this.dotNetBarManager.MdiSystemItemVisible = false;
            this.dotNetBarManager.ParentForm = null;
            this.dotNetBarManager.RightDockSite = this.barRightDockSite;
            this.dotNetBarManager.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.dotNetBarManager.ToolbarBottomDockSite = this.dockSiteBottom;
            this.dotNetBarManager.ToolbarLeftDockSite = this.dockSiteLeft;
            this.dotNetBarManager.ToolbarRightDockSite = this.dockSiteRigth;
            this.dotNetBarManager.ToolbarTopDockSite = this.dockSiteTop;
            this.dotNetBarManager.TopDockSite = this.barTopDockSite;
            // 
            // StepEdit9s
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1378, 644);
            this.Controls.Add(this.panelStepInfo);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "StepEdit9s";
            this.Text = "StepEdit9s";
            this.Load += new System.EventHandler(this.StepEdit9s_Load);
            this.panelStepInfo.ResumeLayout(false);
            this.panelStartInfo.ResumeLayout(false);
            this.panelStartInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartStepID)).EndInit();
            this.panelBody.ResumeLayout(false);
            this.barLeftDockSite.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barLeft)).EndInit();
            this.barLeft.ResumeLayout(false);
            this.panelDockContainerDBC.ResumeLayout(false);
            this.panelDBC.ResumeLayout(false);
            this.splitContainerDbc.Panel1.ResumeLayout(false);
            this.splitContainerDbc.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerDbc)).EndInit();
            this.splitContainerDbc.ResumeLayout(false);
            this.panelListDbc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewListDbc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCurDbc)).EndInit();
            this.panelDockContainerSMBUS.ResumeLayout(false);
            this.panelSMBUS.ResumeLayout(false);
            this.panelSMBUS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSMBUS)).EndInit();
            this.panelDockContainerStepManager.ResumeLayout(false);
            this.panelStepManager.ResumeLayout(false);
            this.panelStepManager.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStep)).EndInit();
            this.contextMenuStripStepManager.ResumeLayout(false);
            this.panelDockContainerBarcodeManager.ResumeLayout(false);
            this.panelBarcodeManager.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBarcode)).EndInit();
            this.contextMenuStripBarocde.ResumeLayout(false);
            this.barRightDockSite.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barRight)).EndInit();
            this.barRight.ResumeLayout(false);
            this.panelDockContainerPrt.ResumeLayout(false);
            this.panelPrt.ResumeLayout(false);
            this.panelPrt.PerformLayout();
            this.panelDockContainerVar.ResumeLayout(false);
            this.panelDockContainerRT.ResumeLayout(false);
            this.panelDockContainerDF.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
