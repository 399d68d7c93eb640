using CommonCtrl;

namespace BTS.MiniCell352.Config {
    partial class AutoLineConfigIFactoryParam {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoLineConfigIFactoryParam));
            this.lblIFactoryMode = new System.Windows.Forms.Label();
            this.comboBoxIFactoryMode = new System.Windows.Forms.ComboBox();
            this.groupPanelParameter = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkBoxIschangeAgDevice = new System.Windows.Forms.CheckBox();
            this.labeltxtShift = new System.Windows.Forms.Label();
            this.limitTextBoxShift = new CommonCtrl.LimitTextBox();
            this.labeltxtProductNO = new System.Windows.Forms.Label();
            this.limitTextBoxProductNO = new CommonCtrl.LimitTextBox();
            this.labeltxtAssetsNO = new System.Windows.Forms.Label();
            this.limitTextBoxAssetsNO = new CommonCtrl.LimitTextBox();
            this.labeltxtEndProductNO = new System.Windows.Forms.Label();
            this.limitTextBoxEndProductNO = new CommonCtrl.LimitTextBox();
            this.labeltxtMiPackageNO = new System.Windows.Forms.Label();
            this.limitTextBoxMiPackageNO = new CommonCtrl.LimitTextBox();
            this.labeltxtDeviceGroupDID = new System.Windows.Forms.Label();
            this.limitTextBoxDeviceGroupDID = new CommonCtrl.LimitTextBox();
            this.labeltxtProductLineNO = new System.Windows.Forms.Label();
            this.limitTextBoxProductLineNO = new CommonCtrl.LimitTextBox();
            this.groupPanelSolutions = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkBoxPrintJsonLog = new System.Windows.Forms.CheckBox();
            this.groupPanelTempPress = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labeltxtUploadSecond = new System.Windows.Forms.Label();
            this.labeltxtUploadInterval = new System.Windows.Forms.Label();
            this.limitTextBoxUploadInterval = new CommonCtrl.LimitTextBox();
            this.checkBoxIsUseTempPressUpload = new System.Windows.Forms.CheckBox();
            this.groupPanelTimeSet = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labeltxtGetResultMaxSecon = new System.Windows.Forms.Label();
            this.labeltxtGetResultTimeMax = new System.Windows.Forms.Label();
            this.limitTextBoxGetResultTimeout = new CommonCtrl.LimitTextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxExBorderMES = new CommonCtrl.GroupBoxExBorder();
            this.radioBtnLYH = new System.Windows.Forms.RadioButton();
            this.radioBtnAli = new System.Windows.Forms.RadioButton();
            this.checkBoxMES = new System.Windows.Forms.CheckBox();
            this.groupPanelParameter.SuspendLayout();
            this.groupPanelSolutions.SuspendLayout();
            this.groupPanelTempPress.SuspendLayout();
            this.groupPanelTimeSet.SuspendLayout();
            this.groupBoxExBorderMES.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblIFactoryMode
            // 
            this.lblIFactoryMode.AutoEllipsis = true;
            this.lblIFactoryMode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblIFactoryMode.Location = new System.Drawing.Point(7, 3);
            this.lblIFactoryMode.Name = "lblIFactoryMode";
            this.lblIFactoryMode.Size = new System.Drawing.Size(89, 12);
            this.lblIFactoryMode.TabIndex = 65;
            this.lblIFactoryMode.Text = "化成/容量方案:";
            this.lblIFactoryMode.Visible = false;
            // 
            // comboBoxIFactoryMode
            // 
            this.comboBoxIFactoryMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIFactoryMode.FormattingEnabled = true;
            this.comboBoxIFactoryMode.ItemHeight = 12;
            this.comboBoxIFactoryMode.Location = new System.Drawing.Point(100, 1);
            this.comboBoxIFactoryMode.Name = "comboBoxIFactoryMode";
            this.comboBoxIFactoryMode.Size = new System.Drawing.Size(51, 20);
            this.comboBoxIFactoryMode.TabIndex = 64;
            this.comboBoxIFactoryMode.Visible = false;
            // 
            // groupPanelParameter
            // 
            this.groupPanelParameter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanelParameter.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelParameter.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelParameter.Controls.Add(this.checkBoxIschangeAgDevice);
            this.groupPanelParameter.Controls.Add(this.labeltxtShift);
            this.groupPanelParameter.Controls.Add(this.limitTextBoxShift);
            this.groupPanelParameter.Controls.Add(this.labeltxtProductNO);
            this.groupPanelParameter.Controls.Add(this.limitTextBoxProductNO);
            this.groupPanelParameter.Controls.Add(this.labeltxtAssetsNO);
            this.groupPanelParameter.Controls.Add(this.limitTextBoxAssetsNO);
            this.groupPanelParameter.Controls.Add(this.labeltxtEndProductNO);
            this.groupPanelParameter.Controls.Add(this.limitTextBoxEndProductNO);
            this.groupPanelParameter.Controls.Add(this.labeltxtMiPackageNO);
            this.groupPanelParameter.Controls.Add(this.limitTextBoxMiPackageNO);
            this.groupPanelParameter.Controls.Add(this.labeltxtDeviceGroupDID);
            this.groupPanelParameter.Controls.Add(this.limitTextBoxDeviceGroupDID);
            this.groupPanelParameter.Controls.Add(this.labeltxtProductLineNO);
            this.groupPanelParameter.Controls.Add(this.limitTextBoxProductLineNO);
            this.groupPanelParameter.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelParameter.DrawTitleBox = false;
            this.groupPanelParameter.Location = new System.Drawing.Point(15, 170);
            this.groupPanelParameter.Name = "groupPanelParameter";
            this.groupPanelParameter.Size = new System.Drawing.Size(402, 254);
            // 
            // 
            // 
            this.groupPanelParameter.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelParameter.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelParameter.Style.BackColorGradientAngle = 90;
            this.groupPanelParameter.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelParameter.Style.BorderBottomWidth = 1;
            this.groupPanelParameter.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelParameter.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelParameter.Style.BorderLeftWidth = 1;
            this.groupPanelParameter.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelParameter.Style.BorderRightWidth = 1;
            this.groupPanelParameter.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelParameter.Style.BorderTopWidth = 1;
            this.groupPanelParameter.Style.CornerDiameter = 4;
            this.groupPanelParameter.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelParameter.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelParameter.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanelParameter.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanelParameter.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelParameter.TabIndex = 68;
            this.groupPanelParameter.Text = "参数";
            // 
            // checkBoxIschangeAgDevice
            // 
            this.checkBoxIschangeAgDevice.AutoSize = true;
            this.checkBoxIschangeAgDevice.Location = new System.Drawing.Point(10, 204);
            this.checkBoxIschangeAgDevice.Name = "checkBoxIschangeAgDevice";
            this.checkBoxIschangeAgDevice.Size = new System.Drawing.Size(276, 16);
            this.checkBoxIschangeAgDevice.TabIndex = 62;
            this.checkBoxIschangeAgDevice.Text = "IschangeAgDevice(是否重新更换产线直接做AG)";
            this.checkBoxIschangeAgDevice.UseVisualStyleBackColor = true;
            // 
            // labeltxtShift
            // 
            this.labeltxtShift.AutoEllipsis = true;
            this.labeltxtShift.Location = new System.Drawing.Point(7, 179);
            this.labeltxtShift.Name = "labeltxtShift";
            this.labeltxtShift.Size = new System.Drawing.Size(186, 12);
            this.labeltxtShift.TabIndex = 60;
            this.labeltxtShift.Text = "Shift(IC/AG 班别):";
            // 
            // limitTextBoxShift
            // 
            this.limitTextBoxShift.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.limitTextBoxShift.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.limitTextBoxShift.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.limitTextBoxShift.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.limitTextBoxShift.Location = new System.Drawing.Point(199, 175);
            this.limitTextBoxShift.Name = "limitTextBoxShift";
            this.limitTextBoxShift.Size = new System.Drawing.Size(188, 23);
            this.limitTextBoxShift.TabIndex = 61;
            this.limitTextBoxShift.TextEncode = ((System.Text.Encoding)(resources.GetObject("limitTextBoxShift.TextEncode")));
            // 
            // labeltxtProductNO
            // 
            this.labeltxtProductNO.AutoEllipsis = true;
            this.labeltxtProductNO.Location = new System.Drawing.Point(7, 90);
            this.labeltxtProductNO.Name = "labeltxtProductNO";
            this.labeltxtProductNO.Size = new System.Drawing.Size(186, 12);
            this.labeltxtProductNO.TabIndex = 58;
            this.labeltxtProductNO.Text = "ProductNO(生产型号):";
            // 
            // limitTextBoxProductNO
            // 
            this.limitTextBoxProductNO.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.limitTextBoxProductNO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.limitTextBoxProductNO.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.limitTextBoxProductNO.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.limitTextBoxProductNO.Location = new System.Drawing.Point(199, 86);
            this.limitTextBoxProductNO.Name = "limitTextBoxProductNO";
            this.limitTextBoxProductNO.Size = new System.Drawing.Size(188, 23);
            this.limitTextBoxProductNO.TabIndex = 59;
            this.limitTextBoxProductNO.TextEncode = ((System.Text.Encoding)(resources.GetObject("limitTextBoxProductNO.TextEncode")));
            // 
            // labeltxtAssetsNO
            // 
            this.labeltxtAssetsNO.AutoEllipsis = true;
            this.labeltxtAssetsNO.Location = new System.Drawing.Point(7, 149);
            this.labeltxtAssetsNO.Name = "labeltxtAssetsNO";
            this.labeltxtAssetsNO.Size = new System.Drawing.Size(186, 12);
            this.labeltxtAssetsNO.TabIndex = 56;
            this.labeltxtAssetsNO.Text = "AssetsNO(IC/AG资产编码):";
            // 
            // limitTextBoxAssetsNO
            // 
            this.limitTextBoxAssetsNO.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.limitTextBoxAssetsNO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.limitTextBoxAssetsNO.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.limitTextBoxAssetsNO.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.limitTextBoxAssetsNO.Location = new System.Drawing.Point(199, 145);
            this.limitTextBoxAssetsNO.Name = "limitTextBoxAssetsNO";
            this.limitTextBoxAssetsNO.Size = new System.Drawing.Size(188, 23);
            this.limitTextBoxAssetsNO.TabIndex = 57;
            this.limitTextBoxAssetsNO.TextEncode = ((System.Text.Encoding)(resources.GetObject("limitTextBoxAssetsNO.TextEncode")));
            // 
            // labeltxtEndProductNO
            // 
            this.labeltxtEndProductNO.AutoEllipsis = true;
            this.labeltxtEndProductNO.Location = new System.Drawing.Point(7, 119);
            this.labeltxtEndProductNO.Name = "labeltxtEndProductNO";
            this.labeltxtEndProductNO.Size = new System.Drawing.Size(186, 12);
            this.labeltxtEndProductNO.TabIndex = 54;
            this.labeltxtEndProductNO.Text = "EndProductNO(成品编码):";
            // 
            // limitTextBoxEndProductNO
            // 
            this.limitTextBoxEndProductNO.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.limitTextBoxEndProductNO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.limitTextBoxEndProductNO.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.limitTextBoxEndProductNO.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.limitTextBoxEndProductNO.Location = new System.Drawing.Point(199, 115);
            this.limitTextBoxEndProductNO.Name = "limitTextBoxEndProductNO";
            this.limitTextBoxEndProductNO.Size = new System.Drawing.Size(188, 23);
            this.limitTextBoxEndProductNO.TabIndex = 55;
            this.limitTextBoxEndProductNO.TextEncode = ((System.Text.Encoding)(resources.GetObject("limitTextBoxEndProductNO.TextEncode")));
            // 
            // labeltxtMiPackageNO
            // 
            this.labeltxtMiPackageNO.AutoEllipsis = true;
            this.labeltxtMiPackageNO.Location = new System.Drawing.Point(7, 61);
            this.labeltxtMiPackageNO.Name = "labeltxtMiPackageNO";
            this.labeltxtMiPackageNO.Size = new System.Drawing.Size(186, 12);
            this.labeltxtMiPackageNO.TabIndex = 52;
            this.labeltxtMiPackageNO.Text = "MiPackageNO(IC/AG MI编号):";
            // 
            // limitTextBoxMiPackageNO
            // 
            this.limitTextBoxMiPackageNO.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.limitTextBoxMiPackageNO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.limitTextBoxMiPackageNO.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.limitTextBoxMiPackageNO.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.limitTextBoxMiPackageNO.Location = new System.Drawing.Point(199, 57);
            this.limitTextBoxMiPackageNO.Name = "limitTextBoxMiPackageNO";
            this.limitTextBoxMiPackageNO.Size = new System.Drawing.Size(187, 23);
            this.limitTextBoxMiPackageNO.TabIndex = 53;
            this.limitTextBoxMiPackageNO.TextEncode = ((System.Text.Encoding)(resources.GetObject("limitTextBoxMiPackageNO.TextEncode")));
            // 
            // labeltxtDeviceGroupDID
            // 
            this.labeltxtDeviceGroupDID.AutoEllipsis = true;
            this.labeltxtDeviceGroupDID.Location = new System.Drawing.Point(7, 32);
            this.labeltxtDeviceGroupDID.Name = "labeltxtDeviceGroupDID";
            this.labeltxtDeviceGroupDID.Size = new System.Drawing.Size(186, 12);
            this.labeltxtDeviceGroupDID.TabIndex = 50;
            this.labeltxtDeviceGroupDID.Text = "DeviceGroupDID(设备组ID):";
            // 
            // limitTextBoxDeviceGroupDID
            // 
            this.limitTextBoxDeviceGroupDID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.limitTextBoxDeviceGroupDID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.limitTextBoxDeviceGroupDID.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.limitTextBoxDeviceGroupDID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.limitTextBoxDeviceGroupDID.Location = new System.Drawing.Point(199, 28);
            this.limitTextBoxDeviceGroupDID.Name = "limitTextBoxDeviceGroupDID";
            this.limitTextBoxDeviceGroupDID.Size = new System.Drawing.Size(187, 23);
            this.limitTextBoxDeviceGroupDID.TabIndex = 51;
            this.limitTextBoxDeviceGroupDID.TextEncode = ((System.Text.Encoding)(resources.GetObject("limitTextBoxDeviceGroupDID.TextEncode")));
            // 
            // labeltxtProductLineNO
            // 
            this.labeltxtProductLineNO.AutoEllipsis = true;
            this.labeltxtProductLineNO.Location = new System.Drawing.Point(7, 4);
            this.labeltxtProductLineNO.Name = "labeltxtProductLineNO";
            this.labeltxtProductLineNO.Size = new System.Drawing.Size(186, 12);
            this.labeltxtProductLineNO.TabIndex = 48;
            this.labeltxtProductLineNO.Text = "ProductLineNO(产线编号):";
            // 
            // limitTextBoxProductLineNO
            // 
            this.limitTextBoxProductLineNO.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.limitTextBoxProductLineNO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.limitTextBoxProductLineNO.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.limitTextBoxProductLineNO.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.limitTextBoxProductLineNO.Location = new System.Drawing.Point(199, 0);
            this.limitTextBoxProductLineNO.Name = "limitTextBoxProductLineNO";
            this.limitTextBoxProductLineNO.Size = new System.Drawing.Size(186, 23);
            this.limitTextBoxProductLineNO.TabIndex = 49;
            this.limitTextBoxProductLineNO.TextEncode = ((System.Text.Encoding)(resources.GetObject("limitTextBoxProductLineNO.TextEncode")));
            // 
            // groupPanelSolutions
            // 
            this.groupPanelSolutions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanelSolutions.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelSolutions.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelSolutions.Controls.Add(this.checkBoxPrintJsonLog);
            this.groupPanelSolutions.Controls.Add(this.lblIFactoryMode);
            this.groupPanelSolutions.Controls.Add(this.comboBoxIFactoryMode);
            this.groupPanelSolutions.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelSolutions.DrawTitleBox = false;
            this.groupPanelSolutions.Location = new System.Drawing.Point(15, 6);
            this.groupPanelSolutions.Name = "groupPanelSolutions";
            this.groupPanelSolutions.Size = new System.Drawing.Size(402, 74);
            // 
            // 
            // 
            this.groupPanelSolutions.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelSolutions.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelSolutions.Style.BackColorGradientAngle = 90;
            this.groupPanelSolutions.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelSolutions.Style.BorderBottomWidth = 1;
            this.groupPanelSolutions.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelSolutions.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelSolutions.Style.BorderLeftWidth = 1;
            this.groupPanelSolutions.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelSolutions.Style.BorderRightWidth = 1;
            this.groupPanelSolutions.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelSolutions.Style.BorderTopWidth = 1;
            this.groupPanelSolutions.Style.CornerDiameter = 4;
            this.groupPanelSolutions.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelSolutions.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelSolutions.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanelSolutions.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanelSolutions.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelSolutions.TabIndex = 67;
            this.groupPanelSolutions.Text = "方案";
            // 
            // checkBoxPrintJsonLog
            // 
            this.checkBoxPrintJsonLog.AutoSize = true;
            this.checkBoxPrintJsonLog.Location = new System.Drawing.Point(7, 27);
            this.checkBoxPrintJsonLog.Name = "checkBoxPrintJsonLog";
            this.checkBoxPrintJsonLog.Size = new System.Drawing.Size(336, 16);
            this.checkBoxPrintJsonLog.TabIndex = 70;
            this.checkBoxPrintJsonLog.Text = "打印上抛详细信息，导出对接IFactory出问题时可勾选分析";
            this.checkBoxPrintJsonLog.UseVisualStyleBackColor = true;
            // 
            // groupPanelTempPress
            // 
            this.groupPanelTempPress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanelTempPress.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelTempPress.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelTempPress.Controls.Add(this.labeltxtUploadSecond);
            this.groupPanelTempPress.Controls.Add(this.labeltxtUploadInterval);
            this.groupPanelTempPress.Controls.Add(this.limitTextBoxUploadInterval);
            this.groupPanelTempPress.Controls.Add(this.checkBoxIsUseTempPressUpload);
            this.groupPanelTempPress.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelTempPress.DrawTitleBox = false;
            this.groupPanelTempPress.Location = new System.Drawing.Point(15, 86);
            this.groupPanelTempPress.Name = "groupPanelTempPress";
            this.groupPanelTempPress.Size = new System.Drawing.Size(193, 80);
            // 
            // 
            // 
            this.groupPanelTempPress.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelTempPress.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelTempPress.Style.BackColorGradientAngle = 90;
            this.groupPanelTempPress.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelTempPress.Style.BorderBottomWidth = 1;
            this.groupPanelTempPress.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelTempPress.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelTempPress.Style.BorderLeftWidth = 1;
            this.groupPanelTempPress.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelTempPress.Style.BorderRightWidth = 1;
            this.groupPanelTempPress.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelTempPress.Style.BorderTopWidth = 1;
            this.groupPanelTempPress.Style.CornerDiameter = 4;
            this.groupPanelTempPress.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelTempPress.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelTempPress.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanelTempPress.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanelTempPress.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelTempPress.TabIndex = 66;
            this.groupPanelTempPress.Text = "温度压力";
            // 
            // labeltxtUploadSecond
            // 
            this.labeltxtUploadSecond.AutoSize = true;
            this.labeltxtUploadSecond.Location = new System.Drawing.Point(165, 31);
            this.labeltxtUploadSecond.Name = "labeltxtUploadSecond";
            this.labeltxtUploadSecond.Size = new System.Drawing.Size(17, 12);
            this.labeltxtUploadSecond.TabIndex = 48;
            this.labeltxtUploadSecond.Text = "秒";
            // 
            // labeltxtUploadInterval
            // 
            this.labeltxtUploadInterval.AutoEllipsis = true;
            this.labeltxtUploadInterval.Location = new System.Drawing.Point(7, 32);
            this.labeltxtUploadInterval.Name = "labeltxtUploadInterval";
            this.labeltxtUploadInterval.Size = new System.Drawing.Size(83, 12);
            this.labeltxtUploadInterval.TabIndex = 46;
            this.labeltxtUploadInterval.Text = "上传时间间隔:";
            // 
            // limitTextBoxUploadInterval
            // 
            this.limitTextBoxUploadInterval.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.limitTextBoxUploadInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.limitTextBoxUploadInterval.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.limitTextBoxUploadInterval.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.limitTextBoxUploadInterval.Location = new System.Drawing.Point(99, 28);
            this.limitTextBoxUploadInterval.Name = "limitTextBoxUploadInterval";
            this.limitTextBoxUploadInterval.Size = new System.Drawing.Size(61, 23);
            this.limitTextBoxUploadInterval.TabIndex = 47;
            this.limitTextBoxUploadInterval.TextEncode = ((System.Text.Encoding)(resources.GetObject("limitTextBoxUploadInterval.TextEncode")));
            this.limitTextBoxUploadInterval.TextInputType = CommonCtrl.LimitTextBox.InputType.UIntFormat;
            // 
            // checkBoxIsUseTempPressUpload
            // 
            this.checkBoxIsUseTempPressUpload.AutoEllipsis = true;
            this.checkBoxIsUseTempPressUpload.Location = new System.Drawing.Point(7, 3);
            this.checkBoxIsUseTempPressUpload.Name = "checkBoxIsUseTempPressUpload";
            this.checkBoxIsUseTempPressUpload.Size = new System.Drawing.Size(175, 16);
            this.checkBoxIsUseTempPressUpload.TabIndex = 45;
            this.checkBoxIsUseTempPressUpload.Text = "是否启用温度压力上传";
            this.checkBoxIsUseTempPressUpload.UseVisualStyleBackColor = true;
            // 
            // groupPanelTimeSet
            // 
            this.groupPanelTimeSet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanelTimeSet.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelTimeSet.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelTimeSet.Controls.Add(this.labeltxtGetResultMaxSecon);
            this.groupPanelTimeSet.Controls.Add(this.labeltxtGetResultTimeMax);
            this.groupPanelTimeSet.Controls.Add(this.limitTextBoxGetResultTimeout);
            this.groupPanelTimeSet.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelTimeSet.DrawTitleBox = false;
            this.groupPanelTimeSet.Location = new System.Drawing.Point(214, 86);
            this.groupPanelTimeSet.Name = "groupPanelTimeSet";
            this.groupPanelTimeSet.Size = new System.Drawing.Size(203, 80);
            // 
            // 
            // 
            this.groupPanelTimeSet.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelTimeSet.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelTimeSet.Style.BackColorGradientAngle = 90;
            this.groupPanelTimeSet.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelTimeSet.Style.BorderBottomWidth = 1;
            this.groupPanelTimeSet.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelTimeSet.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelTimeSet.Style.BorderLeftWidth = 1;
            this.groupPanelTimeSet.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelTimeSet.Style.BorderRightWidth = 1;
            this.groupPanelTimeSet.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelTimeSet.Style.BorderTopWidth = 1;
            this.groupPanelTimeSet.Style.CornerDiameter = 4;
            this.groupPanelTimeSet.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelTimeSet.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelTimeSet.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanelTimeSet.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanelTimeSet.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelTimeSet.TabIndex = 67;
            this.groupPanelTimeSet.Text = "时间设置";
            // 
            // labeltxtGetResultMaxSecon
            // 
            this.labeltxtGetResultMaxSecon.AutoSize = true;
            this.labeltxtGetResultMaxSecon.Location = new System.Drawing.Point(175, 4);
            this.labeltxtGetResultMaxSecon.Name = "labeltxtGetResultMaxSecon";
            this.labeltxtGetResultMaxSecon.Size = new System.Drawing.Size(17, 12);
            this.labeltxtGetResultMaxSecon.TabIndex = 48;
            this.labeltxtGetResultMaxSecon.Text = "秒";
            // 
            // labeltxtGetResultTimeMax
            // 
            this.labeltxtGetResultTimeMax.AutoEllipsis = true;
            this.labeltxtGetResultTimeMax.Location = new System.Drawing.Point(7, 3);
            this.labeltxtGetResultTimeMax.Name = "labeltxtGetResultTimeMax";
            this.labeltxtGetResultTimeMax.Size = new System.Drawing.Size(83, 12);
            this.labeltxtGetResultTimeMax.TabIndex = 46;
            this.labeltxtGetResultTimeMax.Text = "获取结果超时:";
            // 
            // limitTextBoxGetResultTimeout
            // 
            this.limitTextBoxGetResultTimeout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.limitTextBoxGetResultTimeout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.limitTextBoxGetResultTimeout.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.limitTextBoxGetResultTimeout.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.limitTextBoxGetResultTimeout.Location = new System.Drawing.Point(95, 0);
            this.limitTextBoxGetResultTimeout.Name = "limitTextBoxGetResultTimeout";
            this.limitTextBoxGetResultTimeout.Size = new System.Drawing.Size(74, 23);
            this.limitTextBoxGetResultTimeout.TabIndex = 47;
            this.limitTextBoxGetResultTimeout.TextEncode = ((System.Text.Encoding)(resources.GetObject("limitTextBoxGetResultTimeout.TextEncode")));
            this.limitTextBoxGetResultTimeout.TextInputType = CommonCtrl.LimitTextBox.InputType.UIntFormat;
            // 
            // toolTip1
            // 
            this.toolTip1.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip1_Popup);
            // 
            // groupBoxExBorderMES
            // 
            this.groupBoxExBorderMES.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupBoxExBorderMES.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupBoxExBorderMES.Controls.Add(this.radioBtnLYH);
            this.groupBoxExBorderMES.Controls.Add(this.radioBtnAli);
            this.groupBoxExBorderMES.Controls.Add(this.checkBoxMES);
            this.groupBoxExBorderMES.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupBoxExBorderMES.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupBoxExBorderMES.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.groupBoxExBorderMES.Location = new System.Drawing.Point(22, 430);
            this.groupBoxExBorderMES.Name = "groupBoxExBorderMES";
            this.groupBoxExBorderMES.Size = new System.Drawing.Size(395, 52);
            this.groupBoxExBorderMES.TabIndex = 74;
            this.groupBoxExBorderMES.TabStop = false;
            this.groupBoxExBorderMES.Visible = false;
            // 
            // radioBtnLYH
            // 
            this.radioBtnLYH.AutoSize = true;
            this.radioBtnLYH.Location = new System.Drawing.Point(180, 22);
            this.radioBtnLYH.Name = "radioBtnLYH";
            this.radioBtnLYH.Size = new System.Drawing.Size(72, 21);
            this.radioBtnLYH.TabIndex = 2;
            this.radioBtnLYH.TabStop = true;
            this.radioBtnLYH.Text = "对接LYH";
            this.radioBtnLYH.UseVisualStyleBackColor = true;
            // 
            // radioBtnAli
            // 
            this.radioBtnAli.AutoSize = true;
            this.radioBtnAli.Location = new System.Drawing.Point(8, 22);
            this.radioBtnAli.Name = "radioBtnAli";
            this.radioBtnAli.Size = new System.Drawing.Size(64, 21);
            this.radioBtnAli.TabIndex = 1;
            this.radioBtnAli.TabStop = true;
            this.radioBtnAli.Text = "对接AL";
            this.radioBtnAli.UseVisualStyleBackColor = true;
            // 
            // checkBoxMES
            // 
            this.checkBoxMES.AutoSize = true;
            this.checkBoxMES.ForeColor = System.Drawing.Color.Black;
            this.checkBoxMES.Location = new System.Drawing.Point(6, 0);
            this.checkBoxMES.Name = "checkBoxMES";
            this.checkBoxMES.Size = new System.Drawing.Size(77, 21);
            this.checkBoxMES.TabIndex = 0;
            this.checkBoxMES.Text = "MES改造";
            this.checkBoxMES.UseVisualStyleBackColor = true;
            this.checkBoxMES.CheckedChanged += new System.EventHandler(this.checkBoxMES_CheckedChanged);
            // 
            // AutoLineConfigIFactoryParam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(433, 560);
            this.Controls.Add(this.groupBoxExBorderMES);
            this.Controls.Add(this.groupPanelTimeSet);
            this.Controls.Add(this.groupPanelParameter);
            this.Controls.Add(this.groupPanelSolutions);
            this.Controls.Add(this.groupPanelTempPress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoLineConfigIFactoryParam";
            this.Text = "AutoLineConfigIFatoryParam";
            this.groupPanelParameter.ResumeLayout(false);
            this.groupPanelParameter.PerformLayout();
            this.groupPanelSolutions.ResumeLayout(false);
            this.groupPanelSolutions.PerformLayout();
            this.groupPanelTempPress.ResumeLayout(false);
            this.groupPanelTempPress.PerformLayout();
            this.groupPanelTimeSet.ResumeLayout(false);
            this.groupPanelTimeSet.PerformLayout();
            this.groupBoxExBorderMES.ResumeLayout(false);
            this.groupBoxExBorderMES.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Label lblIFactoryMode;
        private System.Windows.Forms.ComboBox comboBoxIFactoryMode;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelParameter;
        private System.Windows.Forms.CheckBox checkBoxIschangeAgDevice;
        private System.Windows.Forms.Label labeltxtShift;
        private LimitTextBox limitTextBoxShift;
        private System.Windows.Forms.Label labeltxtProductNO;
        private LimitTextBox limitTextBoxProductNO;
        private System.Windows.Forms.Label labeltxtAssetsNO;
        private LimitTextBox limitTextBoxAssetsNO;
        private System.Windows.Forms.Label labeltxtEndProductNO;
        private LimitTextBox limitTextBoxEndProductNO;
        private System.Windows.Forms.Label labeltxtMiPackageNO;
        private LimitTextBox limitTextBoxMiPackageNO;
        private System.Windows.Forms.Label labeltxtDeviceGroupDID;
        private LimitTextBox limitTextBoxDeviceGroupDID;
        private System.Windows.Forms.Label labeltxtProductLineNO;
        private LimitTextBox limitTextBoxProductLineNO;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelSolutions;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelTempPress;
        private System.Windows.Forms.Label labeltxtUploadSecond;
        private System.Windows.Forms.Label labeltxtUploadInterval;
        private LimitTextBox limitTextBoxUploadInterval;
        private System.Windows.Forms.CheckBox checkBoxIsUseTempPressUpload;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelTimeSet;
        private System.Windows.Forms.Label labeltxtGetResultMaxSecon;
        private System.Windows.Forms.Label labeltxtGetResultTimeMax;
        private LimitTextBox limitTextBoxGetResultTimeout;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox checkBoxPrintJsonLog;
        private GroupBoxExBorder groupBoxExBorderMES;
        private System.Windows.Forms.RadioButton radioBtnLYH;
        private System.Windows.Forms.RadioButton radioBtnAli;
        private System.Windows.Forms.CheckBox checkBoxMES;
    }
}
