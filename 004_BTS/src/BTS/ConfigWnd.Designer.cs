namespace BTS
{
    partial class ConfigWnd
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigWnd));
            this.itemPanelType = new DevComponents.DotNetBar.ItemPanel();
            this.btnItemTypeStartMode = new DevComponents.DotNetBar.ButtonItem();
            this.btnItemTypeBarcode = new DevComponents.DotNetBar.ButtonItem();
            this.btnItemTypeDownload = new DevComponents.DotNetBar.ButtonItem();
            this.btnItemTypeStay = new DevComponents.DotNetBar.ButtonItem();
            this.btnItemTypeStep = new DevComponents.DotNetBar.ButtonItem();
            this.btnItemTypeDisplay = new DevComponents.DotNetBar.ButtonItem();
            this.btnItemTypeQuavilorMESConfig = new DevComponents.DotNetBar.ButtonItem();
            this.btnItemTypeWELNOTROConfig = new DevComponents.DotNetBar.ButtonItem();
            this.btnItemTypeUpgrade = new DevComponents.DotNetBar.ButtonItem();
            this.btnItemTypePopup = new DevComponents.DotNetBar.ButtonItem();
            this.btnItemTypeC_LabApi = new DevComponents.DotNetBar.ButtonItem();
            this.btnItemType12 = new DevComponents.DotNetBar.ButtonItem();
            this.btnItemType13 = new DevComponents.DotNetBar.ButtonItem();
            this.btnItemType14 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem4 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem5 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem6 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem7 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem8 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem9 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem10 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem11 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem12 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem13 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem14 = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            this.panelEx0 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx14 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx13 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx12 = new DevComponents.DotNetBar.PanelEx();
            this.panelC_LabApi = new DevComponents.DotNetBar.PanelEx();
            this.panelPopUp = new DevComponents.DotNetBar.PanelEx();
            this.panelUpgrade = new DevComponents.DotNetBar.PanelEx();
            this.pnlWELNOTROConfig = new DevComponents.DotNetBar.PanelEx();
            this.pnlQuavilorMESConfig = new DevComponents.DotNetBar.PanelEx();
            this.panelDisplay = new DevComponents.DotNetBar.PanelEx();
            this.panelStep = new DevComponents.DotNetBar.PanelEx();
            this.panelTray = new DevComponents.DotNetBar.PanelEx();
            this.panelDownload = new DevComponents.DotNetBar.PanelEx();
            this.panelBarcode = new DevComponents.DotNetBar.PanelEx();
            this.panelStartMode = new DevComponents.DotNetBar.PanelEx();
            this.panelURL = new DevComponents.DotNetBar.PanelEx();
            this.limitTextURL = new CommonCtrl.LimitTextBox();
            this.labelURL = new DevComponents.DotNetBar.LabelX();
            this.checkBoxX2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblStartMode = new DevComponents.DotNetBar.LabelX();
            this.panelBtn = new DevComponents.DotNetBar.PanelEx();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.panelEx0.SuspendLayout();
            this.panelStartMode.SuspendLayout();
            this.panelURL.SuspendLayout();
            this.panelBtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // itemPanelType
            // 
            this.itemPanelType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.itemPanelType.AutoScroll = true;
            // 
            // 
            // 
            this.itemPanelType.BackgroundStyle.Class = "ItemPanel";
            this.itemPanelType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanelType.ContainerControlProcessDialogKey = true;
            this.itemPanelType.DragDropSupport = true;
            this.itemPanelType.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnItemTypeStartMode,
            this.btnItemTypeBarcode,
            this.btnItemTypeDownload,
            this.btnItemTypeStay,
            this.btnItemTypeStep,
            this.btnItemTypeDisplay,
            this.btnItemTypeQuavilorMESConfig,
            this.btnItemTypeWELNOTROConfig,
            this.btnItemTypeUpgrade,
            this.btnItemTypePopup,
            this.btnItemTypeC_LabApi,
            this.btnItemType12,
            this.btnItemType13,
            this.btnItemType14});
            this.itemPanelType.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanelType.Location = new System.Drawing.Point(0, 0);
            this.itemPanelType.Name = "itemPanelType";
            this.itemPanelType.Size = new System.Drawing.Size(168, 576);
            this.itemPanelType.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.itemPanelType.TabIndex = 0;
            this.itemPanelType.Text = "itemPanel1";
            // 
            // btnItemTypeStartMode
            // 
            this.btnItemTypeStartMode.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnItemTypeStartMode.CanCustomize = false;
            this.btnItemTypeStartMode.Checked = true;
            this.btnItemTypeStartMode.ImageIndex = 0;
            this.btnItemTypeStartMode.Name = "btnItemTypeStartMode";
            this.btnItemTypeStartMode.OptionGroup = "charts";
            this.btnItemTypeStartMode.Text = "启动模式";
            this.btnItemTypeStartMode.Click += new System.EventHandler(this.btnItemTypeStartMode_Click);
            // 
            // btnItemTypeBarcode
            // 
            this.btnItemTypeBarcode.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnItemTypeBarcode.CanCustomize = false;
            this.btnItemTypeBarcode.ImageIndex = 1;
            this.btnItemTypeBarcode.Name = "btnItemTypeBarcode";
            this.btnItemTypeBarcode.OptionGroup = "charts";
            this.btnItemTypeBarcode.Text = "条码";
            this.btnItemTypeBarcode.Click += new System.EventHandler(this.btnItemTypeBarcode_Click);
            // 
            // btnItemTypeDownload
            // 
            this.btnItemTypeDownload.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnItemTypeDownload.CanCustomize = false;
            this.btnItemTypeDownload.ImageIndex = 2;
            this.btnItemTypeDownload.Name = "btnItemTypeDownload";
            this.btnItemTypeDownload.OptionGroup = "charts";
            this.btnItemTypeDownload.Text = "数据下载";
            this.btnItemTypeDownload.Click += new System.EventHandler(this.btnItemTypeDownload_Click);
            // 
            // btnItemTypeStay
            // 
            this.btnItemTypeStay.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnItemTypeStay.CanCustomize = false;
            this.btnItemTypeStay.ImageIndex = 3;
            this.btnItemTypeStay.Name = "btnItemTypeStay";
            this.btnItemTypeStay.OptionGroup = "charts";
            this.btnItemTypeStay.Text = "防呆";
            this.btnItemTypeStay.Click += new System.EventHandler(this.btnItemTypeTray_Click);
            // 
            // btnItemTypeStep
            // 
            this.btnItemTypeStep.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnItemTypeStep.CanCustomize = false;
            this.btnItemTypeStep.ImageIndex = 4;
            this.btnItemTypeStep.Name = "btnItemTypeStep";
            this.btnItemTypeStep.OptionGroup = "charts";
            this.btnItemTypeStep.Text = "工步编辑";
            this.btnItemTypeStep.Click += new System.EventHandler(this.btnItemTypeStep_Click);
            // 
            // btnItemTypeDisplay
            // 
            this.btnItemTypeDisplay.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnItemTypeDisplay.CanCustomize = false;
            this.btnItemTypeDisplay.ImageIndex = 5;
            this.btnItemTypeDisplay.Name = "btnItemTypeDisplay";
            this.btnItemTypeDisplay.OptionGroup = "charts";
            this.btnItemTypeDisplay.Text = "显示设置";
            this.btnItemTypeDisplay.Click += new System.EventHandler(this.btnItemTypeDesplay_Click);
            // 
            // btnItemTypeQuavilorMESConfig
            // 
            this.btnItemTypeQuavilorMESConfig.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnItemTypeQuavilorMESConfig.CanCustomize = false;
            this.btnItemTypeQuavilorMESConfig.GlobalItem = false;
            this.btnItemTypeQuavilorMESConfig.ImageIndex = 6;
            this.btnItemTypeQuavilorMESConfig.Name = "btnItemTypeQuavilorMESConfig";
            this.btnItemTypeQuavilorMESConfig.OptionGroup = "charts";
            this.btnItemTypeQuavilorMESConfig.Text = "恒远MES配置";
            this.btnItemTypeQuavilorMESConfig.Visible = false;
            this.btnItemTypeQuavilorMESConfig.Click += new System.EventHandler(this.btnItemTypeQuavilorMESConfig_Click);
            // 
            // btnItemTypeWELNOTROConfig
            // 
            this.btnItemTypeWELNOTROConfig.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnItemTypeWELNOTROConfig.CanCustomize = false;
            this.btnItemTypeWELNOTROConfig.ImageIndex = 7;
            this.btnItemTypeWELNOTROConfig.Name = "btnItemTypeWELNOTROConfig";
            this.btnItemTypeWELNOTROConfig.OptionGroup = "charts";
            this.btnItemTypeWELNOTROConfig.Text = "推送配置";
            this.btnItemTypeWELNOTROConfig.Visible = false;
            this.btnItemTypeWELNOTROConfig.Click += new System.EventHandler(this.btnItemTypeWELNOTROConfig_Click);
            // 
            // btnItemTypeUpgrade
            // 
            this.btnItemTypeUpgrade.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnItemTypeUpgrade.CanCustomize = false;
            this.btnItemTypeUpgrade.ImageIndex = 8;
            this.btnItemTypeUpgrade.Name = "btnItemTypeUpgrade";
            this.btnItemTypeUpgrade.OptionGroup = "charts";
            this.btnItemTypeUpgrade.Text = "升级设置";
            this.btnItemTypeUpgrade.Click += new System.EventHandler(this.btnItemUpgrade_Click);
            // 
            // btnItemTypePopup
            // 
            this.btnItemTypePopup.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnItemTypePopup.CanCustomize = false;
            this.btnItemTypePopup.ImageIndex = 9;
            this.btnItemTypePopup.Name = "btnItemTypePopup";
            this.btnItemTypePopup.OptionGroup = "charts";
            this.btnItemTypePopup.Text = "Pop up设置";
            this.btnItemTypePopup.Visible = false;
            this.btnItemTypePopup.Click += new System.EventHandler(this.btnItemTypePopup_Click);
            // 
            // btnItemTypeC_LabApi
            // 
            this.btnItemTypeC_LabApi.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnItemTypeC_LabApi.CanCustomize = false;
            this.btnItemTypeC_LabApi.ImageIndex = 10;
            this.btnItemTypeC_LabApi.Name = "btnItemTypeC_LabApi";
            this.btnItemTypeC_LabApi.OptionGroup = "charts";
            this.btnItemTypeC_LabApi.Text = "实验室API设置";
            this.btnItemTypeC_LabApi.Visible = false;
            this.btnItemTypeC_LabApi.Click += new System.EventHandler(this.btnItemTypeC_LabApi_Click);
            // 
            // btnItemType12
            // 
            this.btnItemType12.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnItemType12.CanCustomize = false;
            this.btnItemType12.ImageIndex = 11;
            this.btnItemType12.Name = "btnItemType12";
            this.btnItemType12.OptionGroup = "charts";
            this.btnItemType12.Text = "type12";
            this.btnItemType12.Visible = false;
            this.btnItemType12.Click += new System.EventHandler(this.btnItemType12_Click);
            // 
            // btnItemType13
            // 
            this.btnItemType13.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnItemType13.CanCustomize = false;
            this.btnItemType13.ImageIndex = 12;
            this.btnItemType13.Name = "btnItemType13";
            this.btnItemType13.OptionGroup = "charts";
            this.btnItemType13.Text = "type13";
            this.btnItemType13.Visible = false;
            this.btnItemType13.Click += new System.EventHandler(this.btnItemType13_Click);
            // 
            // btnItemType14
            // 
            this.btnItemType14.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnItemType14.CanCustomize = false;
            this.btnItemType14.ImageIndex = 13;
            this.btnItemType14.Name = "btnItemType14";
            this.btnItemType14.OptionGroup = "charts";
            this.btnItemType14.Text = "type14";
            this.btnItemType14.Visible = false;
            this.btnItemType14.Click += new System.EventHandler(this.btnItemType14_Click);
            // 
            // buttonItem4
            // 
            this.buttonItem4.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem4.CanCustomize = false;
            this.buttonItem4.ImageIndex = 3;
            this.buttonItem4.Name = "buttonItem4";
            this.buttonItem4.OptionGroup = "charts";
            this.buttonItem4.Text = "buttonItem2";
            // 
            // buttonItem5
            // 
            this.buttonItem5.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem5.CanCustomize = false;
            this.buttonItem5.ImageIndex = 3;
            this.buttonItem5.Name = "buttonItem5";
            this.buttonItem5.OptionGroup = "charts";
            this.buttonItem5.Text = "buttonItem2";
            // 
            // buttonItem6
            // 
            this.buttonItem6.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem6.CanCustomize = false;
            this.buttonItem6.ImageIndex = 3;
            this.buttonItem6.Name = "buttonItem6";
            this.buttonItem6.OptionGroup = "charts";
            this.buttonItem6.Text = "buttonItem2";
            // 
            // buttonItem7
            // 
            this.buttonItem7.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem7.CanCustomize = false;
            this.buttonItem7.ImageIndex = 3;
            this.buttonItem7.Name = "buttonItem7";
            this.buttonItem7.OptionGroup = "charts";
            this.buttonItem7.Text = "buttonItem2";
            // 
            // buttonItem8
            // 
            this.buttonItem8.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem8.CanCustomize = false;
            this.buttonItem8.ImageIndex = 3;
            this.buttonItem8.Name = "buttonItem8";
            this.buttonItem8.OptionGroup = "charts";
            this.buttonItem8.Text = "buttonItem2";
            // 
            // buttonItem9
            // 
            this.buttonItem9.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem9.CanCustomize = false;
            this.buttonItem9.ImageIndex = 3;
            this.buttonItem9.Name = "buttonItem9";
            this.buttonItem9.OptionGroup = "charts";
            this.buttonItem9.Text = "buttonItem2";
            // 
            // buttonItem10
            // 
            this.buttonItem10.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem10.CanCustomize = false;
            this.buttonItem10.ImageIndex = 3;
            this.buttonItem10.Name = "buttonItem10";
            this.buttonItem10.OptionGroup = "charts";
            this.buttonItem10.Text = "buttonItem2";
            // 
            // buttonItem11
            // 
            this.buttonItem11.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem11.CanCustomize = false;
            this.buttonItem11.ImageIndex = 3;
            this.buttonItem11.Name = "buttonItem11";
            this.buttonItem11.OptionGroup = "charts";
            this.buttonItem11.Text = "buttonItem2";
            // 
            // buttonItem12
            // 
            this.buttonItem12.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem12.CanCustomize = false;
            this.buttonItem12.ImageIndex = 3;
            this.buttonItem12.Name = "buttonItem12";
            this.buttonItem12.OptionGroup = "charts";
            this.buttonItem12.Text = "buttonItem2";
            // 
            // buttonItem13
            // 
            this.buttonItem13.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem13.CanCustomize = false;
            this.buttonItem13.ImageIndex = 3;
            this.buttonItem13.Name = "buttonItem13";
            this.buttonItem13.OptionGroup = "charts";
            this.buttonItem13.Text = "buttonItem2";
            // 
            // buttonItem14
            // 
            this.buttonItem14.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem14.CanCustomize = false;
            this.buttonItem14.ImageIndex = 3;
            this.buttonItem14.Name = "buttonItem14";
            this.buttonItem14.OptionGroup = "charts";
            this.buttonItem14.Text = "buttonItem2";
            // 
            // labelItem2
            // 
            this.labelItem2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.labelItem2.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem2.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem2.CanCustomize = false;
            this.labelItem2.Name = "labelItem2";
            this.labelItem2.PaddingBottom = 1;
            this.labelItem2.PaddingLeft = 1;
            this.labelItem2.PaddingRight = 1;
            this.labelItem2.PaddingTop = 1;
            this.labelItem2.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem2.Text = "<b>type1</b>";
            // 
            // panelEx0
            // 
            this.panelEx0.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx0.AutoScroll = true;
            this.panelEx0.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx0.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panelEx0.Controls.Add(this.panelEx14);
            this.panelEx0.Controls.Add(this.panelEx13);
            this.panelEx0.Controls.Add(this.panelEx12);
            this.panelEx0.Controls.Add(this.panelC_LabApi);
            this.panelEx0.Controls.Add(this.panelPopUp);
            this.panelEx0.Controls.Add(this.panelUpgrade);
            this.panelEx0.Controls.Add(this.pnlWELNOTROConfig);
            this.panelEx0.Controls.Add(this.pnlQuavilorMESConfig);
            this.panelEx0.Controls.Add(this.panelDisplay);
            this.panelEx0.Controls.Add(this.panelStep);
            this.panelEx0.Controls.Add(this.panelTray);
            this.panelEx0.Controls.Add(this.panelDownload);
            this.panelEx0.Controls.Add(this.panelBarcode);
            this.panelEx0.Controls.Add(this.panelStartMode);
            this.panelEx0.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx0.Location = new System.Drawing.Point(168, 0);
            this.panelEx0.Name = "panelEx0";
            this.panelEx0.Size = new System.Drawing.Size(577, 576);
            this.panelEx0.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx0.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx0.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx0.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx0.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx0.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx0.Style.GradientAngle = 90;
            this.panelEx0.TabIndex = 1;
            this.panelEx0.Text = "panelEx0";
            this.panelEx0.Click += new System.EventHandler(this.panel_Click);
            // 
            // panelEx14
            // 
            this.panelEx14.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx14.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panelEx14.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx14.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx14.Location = new System.Drawing.Point(0, 654);
            this.panelEx14.Name = "panelEx14";
            this.panelEx14.Size = new System.Drawing.Size(560, 204);
            this.panelEx14.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx14.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelEx14.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelEx14.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx14.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx14.Style.GradientAngle = 90;
            this.panelEx14.TabIndex = 2;
            this.panelEx14.Text = "panelEx14";
            this.panelEx14.Visible = false;
            this.panelEx14.Click += new System.EventHandler(this.panelEx14_Click);
            // 
            // panelEx13
            // 
            this.panelEx13.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx13.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panelEx13.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx13.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx13.Location = new System.Drawing.Point(0, 605);
            this.panelEx13.Name = "panelEx13";
            this.panelEx13.Size = new System.Drawing.Size(560, 49);
            this.panelEx13.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx13.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelEx13.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelEx13.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx13.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx13.Style.GradientAngle = 90;
            this.panelEx13.TabIndex = 2;
            this.panelEx13.Text = "panelEx13";
            this.panelEx13.Visible = false;
            this.panelEx13.Click += new System.EventHandler(this.panelEx13_Click);
            // 
            // panelEx12
            // 
            this.panelEx12.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx12.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panelEx12.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx12.Location = new System.Drawing.Point(0, 553);
            this.panelEx12.Name = "panelEx12";
            this.panelEx12.Size = new System.Drawing.Size(560, 52);
            this.panelEx12.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx12.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelEx12.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelEx12.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx12.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx12.Style.GradientAngle = 90;
            this.panelEx12.TabIndex = 2;
            this.panelEx12.Text = "panelEx12";
            this.panelEx12.Visible = false;
            this.panelEx12.Click += new System.EventHandler(this.panelEx12_Click);
            // 
            // panelC_LabApi
            // 
            this.panelC_LabApi.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelC_LabApi.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panelC_LabApi.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelC_LabApi.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelC_LabApi.Location = new System.Drawing.Point(0, 498);
            this.panelC_LabApi.Name = "panelC_LabApi";
            this.panelC_LabApi.Size = new System.Drawing.Size(560, 55);
            this.panelC_LabApi.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelC_LabApi.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelC_LabApi.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelC_LabApi.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelC_LabApi.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelC_LabApi.Style.GradientAngle = 90;
            this.panelC_LabApi.TabIndex = 1;
            this.panelC_LabApi.Text = "C实验室API设置";
            this.panelC_LabApi.Visible = false;
            this.panelC_LabApi.Click += new System.EventHandler(this.panelC_LabApi_Click);
            // 
            // panelPopUp
            // 
            this.panelPopUp.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelPopUp.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panelPopUp.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelPopUp.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPopUp.Location = new System.Drawing.Point(0, 449);
            this.panelPopUp.Name = "panelPopUp";
            this.panelPopUp.Size = new System.Drawing.Size(560, 49);
            this.panelPopUp.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelPopUp.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelPopUp.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelPopUp.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelPopUp.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelPopUp.Style.GradientAngle = 90;
            this.panelPopUp.TabIndex = 1;
            this.panelPopUp.Text = "Popup设置";
            this.panelPopUp.Visible = false;
            this.panelPopUp.Click += new System.EventHandler(this.panelPopup_Click);
            // 
            // panelUpgrade
            // 
            this.panelUpgrade.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelUpgrade.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panelUpgrade.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelUpgrade.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelUpgrade.Location = new System.Drawing.Point(0, 400);
            this.panelUpgrade.Name = "panelUpgrade";
            this.panelUpgrade.Size = new System.Drawing.Size(560, 49);
            this.panelUpgrade.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelUpgrade.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelUpgrade.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelUpgrade.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelUpgrade.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelUpgrade.Style.GradientAngle = 90;
            this.panelUpgrade.TabIndex = 1;
            this.panelUpgrade.Text = "升级设置";
            this.panelUpgrade.Click += new System.EventHandler(this.panelUpgrade_Click);
            // 
            // pnlWELNOTROConfig
            // 
            this.pnlWELNOTROConfig.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlWELNOTROConfig.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.pnlWELNOTROConfig.DisabledBackColor = System.Drawing.Color.Empty;
            this.pnlWELNOTROConfig.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlWELNOTROConfig.Location = new System.Drawing.Point(0, 356);
            this.pnlWELNOTROConfig.Name = "pnlWELNOTROConfig";
            this.pnlWELNOTROConfig.Size = new System.Drawing.Size(560, 44);
            this.pnlWELNOTROConfig.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlWELNOTROConfig.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.pnlWELNOTROConfig.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.pnlWELNOTROConfig.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlWELNOTROConfig.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlWELNOTROConfig.Style.GradientAngle = 90;
            this.pnlWELNOTROConfig.TabIndex = 1;
            this.pnlWELNOTROConfig.Text = "推送配置";
            this.pnlWELNOTROConfig.Visible = false;
            this.pnlWELNOTROConfig.Click += new System.EventHandler(this.pnlWELNOTROConfig_Click);
            // 
            // pnlQuavilorMESConfig
            // 
            this.pnlQuavilorMESConfig.CanvasColor = System.Drawing.SystemColors.ControlDarkDark;
            this.pnlQuavilorMESConfig.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.pnlQuavilorMESConfig.DisabledBackColor = System.Drawing.Color.Empty;
            this.pnlQuavilorMESConfig.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlQuavilorMESConfig.Location = new System.Drawing.Point(0, 311);
            this.pnlQuavilorMESConfig.Name = "pnlQuavilorMESConfig";
            this.pnlQuavilorMESConfig.Size = new System.Drawing.Size(560, 45);
            this.pnlQuavilorMESConfig.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlQuavilorMESConfig.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.pnlQuavilorMESConfig.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.pnlQuavilorMESConfig.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlQuavilorMESConfig.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlQuavilorMESConfig.Style.GradientAngle = 90;
            this.pnlQuavilorMESConfig.TabIndex = 1;
            this.pnlQuavilorMESConfig.Text = "恒远MES设置";
            this.pnlQuavilorMESConfig.Click += new System.EventHandler(this.pnlQuavilorMESConfig_Click);
            this.pnlQuavilorMESConfig.Visible = false;
            // 
            // panelDisplay
            // 
            this.panelDisplay.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelDisplay.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panelDisplay.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDisplay.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDisplay.Location = new System.Drawing.Point(0, 270);
            this.panelDisplay.Name = "panelDisplay";
            this.panelDisplay.Size = new System.Drawing.Size(560, 41);
            this.panelDisplay.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDisplay.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelDisplay.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelDisplay.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelDisplay.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDisplay.Style.GradientAngle = 90;
            this.panelDisplay.TabIndex = 1;
            this.panelDisplay.Text = "显示设置";
            this.panelDisplay.Click += new System.EventHandler(this.panelDesplay_Click);
            // 
            // panelStep
            // 
            this.panelStep.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelStep.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panelStep.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelStep.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelStep.Location = new System.Drawing.Point(0, 236);
            this.panelStep.Name = "panelStep";
            this.panelStep.Size = new System.Drawing.Size(560, 34);
            this.panelStep.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelStep.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelStep.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelStep.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelStep.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelStep.Style.GradientAngle = 90;
            this.panelStep.TabIndex = 1;
            this.panelStep.Text = "工步";
            this.panelStep.Click += new System.EventHandler(this.panelStep_Click);
            // 
            // panelTray
            // 
            this.panelTray.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelTray.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panelTray.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelTray.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTray.Location = new System.Drawing.Point(0, 197);
            this.panelTray.Name = "panelTray";
            this.panelTray.Size = new System.Drawing.Size(560, 39);
            this.panelTray.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelTray.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelTray.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelTray.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelTray.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelTray.Style.GradientAngle = 90;
            this.panelTray.TabIndex = 1;
            this.panelTray.Text = "防呆";
            this.panelTray.Click += new System.EventHandler(this.panelTray_Click);
            // 
            // panelDownload
            // 
            this.panelDownload.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelDownload.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panelDownload.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDownload.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDownload.Location = new System.Drawing.Point(0, 159);
            this.panelDownload.Name = "panelDownload";
            this.panelDownload.Size = new System.Drawing.Size(560, 38);
            this.panelDownload.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDownload.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelDownload.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelDownload.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelDownload.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDownload.Style.GradientAngle = 90;
            this.panelDownload.TabIndex = 2;
            this.panelDownload.Text = "数据下载";
            this.panelDownload.Click += new System.EventHandler(this.panelDownload_Click);
            // 
            // panelBarcode
            // 
            this.panelBarcode.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelBarcode.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panelBarcode.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelBarcode.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBarcode.Location = new System.Drawing.Point(0, 123);
            this.panelBarcode.Name = "panelBarcode";
            this.panelBarcode.Size = new System.Drawing.Size(560, 36);
            this.panelBarcode.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelBarcode.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelBarcode.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelBarcode.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelBarcode.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelBarcode.Style.GradientAngle = 90;
            this.panelBarcode.TabIndex = 1;
            this.panelBarcode.Text = "条码";
            this.panelBarcode.Click += new System.EventHandler(this.panelBarcode_Click);
            // 
            // panelStartMode
            // 
            this.panelStartMode.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelStartMode.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panelStartMode.Controls.Add(this.panelURL);
            this.panelStartMode.Controls.Add(this.checkBoxX2);
            this.panelStartMode.Controls.Add(this.lblStartMode);
            this.panelStartMode.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelStartMode.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelStartMode.Location = new System.Drawing.Point(0, 0);
            this.panelStartMode.Name = "panelStartMode";
            this.panelStartMode.Size = new System.Drawing.Size(560, 123);
            this.panelStartMode.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelStartMode.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelStartMode.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelStartMode.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelStartMode.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelStartMode.Style.GradientAngle = 90;
            this.panelStartMode.TabIndex = 0;
            this.panelStartMode.Click += new System.EventHandler(this.panelStartMode_Click);
            // 
            // panelURL
            // 
            this.panelURL.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelURL.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panelURL.Controls.Add(this.limitTextURL);
            this.panelURL.Controls.Add(this.labelURL);
            this.panelURL.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelURL.Location = new System.Drawing.Point(115, 77);
            this.panelURL.Name = "panelURL";
            this.panelURL.Size = new System.Drawing.Size(396, 40);
            this.panelURL.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelURL.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelURL.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelURL.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelURL.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelURL.Style.GradientAngle = 90;
            this.panelURL.TabIndex = 73;
            this.panelURL.Visible = false;
            // 
            // limitTextURL
            // 
            this.limitTextURL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.limitTextURL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.limitTextURL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.limitTextURL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.limitTextURL.Location = new System.Drawing.Point(83, 10);
            this.limitTextURL.MaxLength = 64;
            this.limitTextURL.Min = 0D;
            this.limitTextURL.Name = "limitTextURL";
            this.limitTextURL.Size = new System.Drawing.Size(302, 23);
            this.limitTextURL.TabIndex = 72;
            this.limitTextURL.TextEncode = ((System.Text.Encoding)(resources.GetObject("limitTextURL.TextEncode")));
            // 
            // labelURL
            // 
            this.labelURL.AutoSize = true;
            // 
            // 
            // 
            this.labelURL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelURL.Location = new System.Drawing.Point(18, 13);
            this.labelURL.Name = "labelURL";
            this.labelURL.Size = new System.Drawing.Size(56, 18);
            this.labelURL.TabIndex = 71;
            this.labelURL.Text = "URL配置:";
            this.labelURL.UseMnemonic = false;
            // 
            // checkBoxX2
            // 
            // 
            // 
            // 
            this.checkBoxX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX2.Location = new System.Drawing.Point(0, 0);
            this.checkBoxX2.Name = "checkBoxX2";
            this.checkBoxX2.Size = new System.Drawing.Size(0, 0);
            this.checkBoxX2.TabIndex = 63;
            // 
            // lblStartMode
            // 
            this.lblStartMode.AutoSize = true;
            // 
            // 
            // 
            this.lblStartMode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStartMode.Location = new System.Drawing.Point(29, 7);
            this.lblStartMode.Name = "lblStartMode";
            this.lblStartMode.Size = new System.Drawing.Size(56, 18);
            this.lblStartMode.TabIndex = 0;
            this.lblStartMode.Text = "启动模式";
            this.lblStartMode.Click += new System.EventHandler(this.panelStartMode_Click);
            // 
            // panelBtn
            // 
            this.panelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBtn.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelBtn.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panelBtn.Controls.Add(this.btnExport);
            this.panelBtn.Controls.Add(this.btnImport);
            this.panelBtn.Controls.Add(this.btnCancel);
            this.panelBtn.Controls.Add(this.btnOK);
            this.panelBtn.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelBtn.Location = new System.Drawing.Point(0, 576);
            this.panelBtn.Name = "panelBtn";
            this.panelBtn.Size = new System.Drawing.Size(745, 40);
            this.panelBtn.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelBtn.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelBtn.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelBtn.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelBtn.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelBtn.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelBtn.Style.GradientAngle = 90;
            this.panelBtn.TabIndex = 2;
            // 
            // btnExport
            // 
            this.btnExport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExport.Location = new System.Drawing.Point(266, 8);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 3;
            this.btnExport.Text = "导出";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnImport
            // 
            this.btnImport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnImport.Location = new System.Drawing.Point(148, 8);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 2;
            this.btnImport.Text = "导入";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Location = new System.Drawing.Point(506, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "退出";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Location = new System.Drawing.Point(386, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "保存";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // ConfigWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(745, 617);
            this.Controls.Add(this.panelBtn);
            this.Controls.Add(this.panelEx0);
            this.Controls.Add(this.itemPanelType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "系统设置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfigWnd_FormClosing);
            this.Load += new System.EventHandler(this.ConfigWnd_Load);
            this.Shown += new System.EventHandler(this.ConfigWnd_Shown);
            this.panelEx0.ResumeLayout(false);
            this.panelStartMode.ResumeLayout(false);
            this.panelStartMode.PerformLayout();
            this.panelURL.ResumeLayout(false);
            this.panelURL.PerformLayout();
            this.panelBtn.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.ItemPanel itemPanelType;
        private DevComponents.DotNetBar.ButtonItem btnItemTypeWorkflow;
        private DevComponents.DotNetBar.ButtonItem btnItemTypeBarcode;
        private DevComponents.DotNetBar.ButtonItem btnItemTypeStep;
        private DevComponents.DotNetBar.ButtonItem btnItemTypeReportConfig;
        private DevComponents.DotNetBar.PanelEx panelEx0;
        private DevComponents.DotNetBar.PanelEx panelStep;
        private DevComponents.DotNetBar.PanelEx panelBarcode;
        private DevComponents.DotNetBar.PanelEx panelWorkflow;
        private DevComponents.DotNetBar.ButtonItem btnItemTypeDisplay;
        private DevComponents.DotNetBar.PanelEx panelDisplay;
        private DevComponents.DotNetBar.PanelEx panelDownload;
        private DevComponents.DotNetBar.ButtonItem btnItemTypeDownload;
        private DevComponents.DotNetBar.ButtonItem btnItemTypeStay;
        private DevComponents.DotNetBar.PanelEx panelTray;
        private DevComponents.DotNetBar.ButtonItem buttonItem4;
        private DevComponents.DotNetBar.ButtonItem buttonItem5;
        private DevComponents.DotNetBar.ButtonItem buttonItem6;
        private DevComponents.DotNetBar.ButtonItem buttonItem7;
        private DevComponents.DotNetBar.ButtonItem buttonItem8;
        private DevComponents.DotNetBar.ButtonItem buttonItem9;
        private DevComponents.DotNetBar.ButtonItem buttonItem10;
        private DevComponents.DotNetBar.ButtonItem buttonItem11;
        private DevComponents.DotNetBar.ButtonItem buttonItem12;
        private DevComponents.DotNetBar.ButtonItem buttonItem13;
        private DevComponents.DotNetBar.ButtonItem buttonItem14;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        private DevComponents.DotNetBar.PanelEx panelStartMode;
        private DevComponents.DotNetBar.ButtonItem btnItemTypeStartMode;
        private DevComponents.DotNetBar.LabelX lblStartMode;
        private DevComponents.DotNetBar.PanelEx panelBtn;
        private DevComponents.DotNetBar.PanelEx panelUpgrade;
        private DevComponents.DotNetBar.ButtonItem btnItemTypeUpgrade;
        private DevComponents.DotNetBar.PanelEx panelPopUp;
        private DevComponents.DotNetBar.ButtonItem btnItemTypePopup;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX2;
        private DevComponents.DotNetBar.ButtonItem btnItemType12;
        private DevComponents.DotNetBar.ButtonItem btnItemType13;
        private DevComponents.DotNetBar.ButtonItem btnItemType14;
        private DevComponents.DotNetBar.PanelEx panelEx12;
        private DevComponents.DotNetBar.PanelEx panelEx13;
        private DevComponents.DotNetBar.PanelEx panelEx14;
        private DevComponents.DotNetBar.PanelEx panelC_LabApi;
        private DevComponents.DotNetBar.ButtonItem btnItemTypeC_LabApi;
        private DevComponents.DotNetBar.ButtonItem btnItemTypeWELNOTROConfig;
        private DevComponents.DotNetBar.PanelEx pnlWELNOTROConfig;
        private DevComponents.DotNetBar.ButtonItem btnItemTypeQuavilorMESConfig;
        private DevComponents.DotNetBar.PanelEx pnlQuavilorMESConfig;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private CommonCtrl.LimitTextBox limitTextURL;
        private DevComponents.DotNetBar.LabelX labelURL;
        private DevComponents.DotNetBar.PanelEx panelURL;
    }
}
