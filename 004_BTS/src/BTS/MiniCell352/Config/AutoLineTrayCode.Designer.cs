namespace BTS.MiniCell352.Config
{
    partial class AutoLineTrayCode
    {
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoLineTrayCode));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.textBoxVerifyCode = new System.Windows.Forms.TextBox();
            this.labelHorizontalLine = new System.Windows.Forms.Label();
            this.labelCellCodeVerify = new System.Windows.Forms.Label();
            this.textBoxTrayCode = new System.Windows.Forms.TextBox();
            this.labelTrayCode = new System.Windows.Forms.Label();
            this.textBoxPostCode = new System.Windows.Forms.TextBox();
            this.labelPostCodeTxt = new System.Windows.Forms.Label();
            this.groupPanelTrayCode = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.textBoxCellNumber = new CommonCtrl.LimitTextBox();
            this.checkBoxHaveMaterialStartCheck = new System.Windows.Forms.CheckBox();
            this.checkBoxIsVerify = new System.Windows.Forms.CheckBox();
            this.groupPanelModeSelect = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.radioModeMES = new System.Windows.Forms.RadioButton();
            this.radioModeLocal = new System.Windows.Forms.RadioButton();
            this.btnReslutDir = new System.Windows.Forms.Button();
            this.groupUploadMesFailBackup = new CommonCtrl.GroupBoxExBorder();
            this.labelDetailedPath = new System.Windows.Forms.Label();
            this.btnDetailedDir = new System.Windows.Forms.Button();
            this.textBoxDetailedPath = new System.Windows.Forms.TextBox();
            this.labeltxtReslutPath = new System.Windows.Forms.Label();
            this.checkBoxUploadFailBacup = new System.Windows.Forms.CheckBox();
            this.textBoxReslutPath = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupPanelTempDetectionShield = new CommonCtrl.GroupBoxExBorder();
            this.dataGridViewTempDetectionShield = new CommonCtrl.DataGridViewNF();
            this.colSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colShield = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkBoxIsTempDetectionShield = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBoxDevConfig = new System.Windows.Forms.TextBox();
            this.labelDevConfig = new System.Windows.Forms.Label();
            this.textBoxScannerCom = new System.Windows.Forms.TextBox();
            this.labeltxtScannerCom = new System.Windows.Forms.Label();
            this.textBoxStepDataPath = new System.Windows.Forms.TextBox();
            this.buttonStepDataPath = new System.Windows.Forms.Button();
            this.labeltxtStepDataPath = new System.Windows.Forms.Label();
            this.groupPanelParaConfig = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.groupPanelTrayCode.SuspendLayout();
            this.groupPanelModeSelect.SuspendLayout();
            this.groupUploadMesFailBackup.SuspendLayout();
            this.groupPanelTempDetectionShield.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTempDetectionShield)).BeginInit();
            this.groupPanelParaConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxVerifyCode
            // 
            this.textBoxVerifyCode.Location = new System.Drawing.Point(192, 57);
            this.textBoxVerifyCode.Name = "textBoxVerifyCode";
            this.textBoxVerifyCode.Size = new System.Drawing.Size(104, 21);
            this.textBoxVerifyCode.TabIndex = 19;
            // 
            // labelHorizontalLine
            // 
            this.labelHorizontalLine.AutoSize = true;
            this.labelHorizontalLine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.labelHorizontalLine.Location = new System.Drawing.Point(163, 60);
            this.labelHorizontalLine.Name = "labelHorizontalLine";
            this.labelHorizontalLine.Size = new System.Drawing.Size(29, 12);
            this.labelHorizontalLine.TabIndex = 18;
            this.labelHorizontalLine.Text = "——";
            // 
            // labelCellCodeVerify
            // 
            this.labelCellCodeVerify.AutoSize = true;
            this.labelCellCodeVerify.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.labelCellCodeVerify.Location = new System.Drawing.Point(19, 62);
            this.labelCellCodeVerify.Name = "labelCellCodeVerify";
            this.labelCellCodeVerify.Size = new System.Drawing.Size(89, 12);
            this.labelCellCodeVerify.TabIndex = 16;
            this.labelCellCodeVerify.Text = "电芯条码校验：";
            // 
            // textBoxTrayCode
            // 
            this.textBoxTrayCode.Location = new System.Drawing.Point(113, 28);
            this.textBoxTrayCode.Name = "textBoxTrayCode";
            this.textBoxTrayCode.Size = new System.Drawing.Size(183, 21);
            this.textBoxTrayCode.TabIndex = 15;
            // 
            // labelTrayCode
            // 
            this.labelTrayCode.AutoSize = true;
            this.labelTrayCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.labelTrayCode.Location = new System.Drawing.Point(19, 33);
            this.labelTrayCode.Name = "labelTrayCode";
            this.labelTrayCode.Size = new System.Drawing.Size(53, 12);
            this.labelTrayCode.TabIndex = 14;
            this.labelTrayCode.Text = "托盘码：";
            // 
            // textBoxPostCode
            // 
            this.textBoxPostCode.Location = new System.Drawing.Point(113, 0);
            this.textBoxPostCode.Name = "textBoxPostCode";
            this.textBoxPostCode.Size = new System.Drawing.Size(183, 21);
            this.textBoxPostCode.TabIndex = 13;
            // 
            // labelPostCodeTxt
            // 
            this.labelPostCodeTxt.AutoSize = true;
            this.labelPostCodeTxt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.labelPostCodeTxt.Location = new System.Drawing.Point(19, 5);
            this.labelPostCodeTxt.Name = "labelPostCodeTxt";
            this.labelPostCodeTxt.Size = new System.Drawing.Size(53, 12);
            this.labelPostCodeTxt.TabIndex = 12;
            this.labelPostCodeTxt.Text = "操作员：";
            // 
            // groupPanelTrayCode
            // 
            this.groupPanelTrayCode.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelTrayCode.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelTrayCode.Controls.Add(this.textBoxCellNumber);
            this.groupPanelTrayCode.Controls.Add(this.checkBoxHaveMaterialStartCheck);
            this.groupPanelTrayCode.Controls.Add(this.checkBoxIsVerify);
            this.groupPanelTrayCode.Controls.Add(this.textBoxTrayCode);
            this.groupPanelTrayCode.Controls.Add(this.textBoxVerifyCode);
            this.groupPanelTrayCode.Controls.Add(this.labelPostCodeTxt);
            this.groupPanelTrayCode.Controls.Add(this.labelHorizontalLine);
            this.groupPanelTrayCode.Controls.Add(this.textBoxPostCode);
            this.groupPanelTrayCode.Controls.Add(this.labelTrayCode);
            this.groupPanelTrayCode.Controls.Add(this.labelCellCodeVerify);
            this.groupPanelTrayCode.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelTrayCode.DrawTitleBox = false;
            this.groupPanelTrayCode.Location = new System.Drawing.Point(12, 9);
            this.groupPanelTrayCode.Name = "groupPanelTrayCode";
            this.groupPanelTrayCode.Size = new System.Drawing.Size(392, 136);
            // 
            // 
            // 
            this.groupPanelTrayCode.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelTrayCode.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelTrayCode.Style.BackColorGradientAngle = 90;
            this.groupPanelTrayCode.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelTrayCode.Style.BorderBottomWidth = 1;
            this.groupPanelTrayCode.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.groupPanelTrayCode.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelTrayCode.Style.BorderLeftWidth = 1;
            this.groupPanelTrayCode.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelTrayCode.Style.BorderRightWidth = 1;
            this.groupPanelTrayCode.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelTrayCode.Style.BorderTopWidth = 1;
            this.groupPanelTrayCode.Style.CornerDiameter = 4;
            this.groupPanelTrayCode.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelTrayCode.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelTrayCode.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanelTrayCode.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanelTrayCode.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelTrayCode.TabIndex = 69;
            this.groupPanelTrayCode.Text = "录入岗位条码和托盘编码";
            // 
            // textBoxCellNumber
            // 
            this.textBoxCellNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.textBoxCellNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxCellNumber.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.textBoxCellNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.textBoxCellNumber.Location = new System.Drawing.Point(113, 57);
            this.textBoxCellNumber.Max = 100D;
            this.textBoxCellNumber.Min = 0D;
            this.textBoxCellNumber.Name = "textBoxCellNumber";
            this.textBoxCellNumber.Size = new System.Drawing.Size(50, 23);
            this.textBoxCellNumber.TabIndex = 73;
            this.textBoxCellNumber.TextEncode = ((System.Text.Encoding)(resources.GetObject("textBoxCellNumber.TextEncode")));
            this.textBoxCellNumber.TextInputType = CommonCtrl.LimitTextBox.InputType.NonNegativeInteger;
            // 
            // checkBoxHaveMaterialStartCheck
            // 
            this.checkBoxHaveMaterialStartCheck.AutoSize = true;
            this.checkBoxHaveMaterialStartCheck.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.checkBoxHaveMaterialStartCheck.Location = new System.Drawing.Point(21, 88);
            this.checkBoxHaveMaterialStartCheck.Name = "checkBoxHaveMaterialStartCheck";
            this.checkBoxHaveMaterialStartCheck.Size = new System.Drawing.Size(288, 16);
            this.checkBoxHaveMaterialStartCheck.TabIndex = 66;
            this.checkBoxHaveMaterialStartCheck.Text = "检测到有料时自动弹出托盘扫码和电芯条码校验框";
            this.checkBoxHaveMaterialStartCheck.UseVisualStyleBackColor = true;
            // 
            // checkBoxIsVerify
            // 
            this.checkBoxIsVerify.AutoSize = true;
            this.checkBoxIsVerify.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.checkBoxIsVerify.Location = new System.Drawing.Point(301, 60);
            this.checkBoxIsVerify.Name = "checkBoxIsVerify";
            this.checkBoxIsVerify.Size = new System.Drawing.Size(72, 16);
            this.checkBoxIsVerify.TabIndex = 65;
            this.checkBoxIsVerify.Text = "是否校验";
            this.checkBoxIsVerify.UseVisualStyleBackColor = true;
            // 
            // groupPanelModeSelect
            // 
            this.groupPanelModeSelect.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelModeSelect.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelModeSelect.Controls.Add(this.radioModeMES);
            this.groupPanelModeSelect.Controls.Add(this.radioModeLocal);
            this.groupPanelModeSelect.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelModeSelect.DrawTitleBox = false;
            this.groupPanelModeSelect.Location = new System.Drawing.Point(12, 344);
            this.groupPanelModeSelect.Name = "groupPanelModeSelect";
            this.groupPanelModeSelect.Size = new System.Drawing.Size(392, 50);
            // 
            // 
            // 
            this.groupPanelModeSelect.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelModeSelect.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelModeSelect.Style.BackColorGradientAngle = 90;
            this.groupPanelModeSelect.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelModeSelect.Style.BorderBottomWidth = 1;
            this.groupPanelModeSelect.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.groupPanelModeSelect.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelModeSelect.Style.BorderLeftWidth = 1;
            this.groupPanelModeSelect.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelModeSelect.Style.BorderRightWidth = 1;
            this.groupPanelModeSelect.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelModeSelect.Style.BorderTopWidth = 1;
            this.groupPanelModeSelect.Style.CornerDiameter = 4;
            this.groupPanelModeSelect.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelModeSelect.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelModeSelect.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanelModeSelect.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanelModeSelect.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelModeSelect.TabIndex = 71;
            this.groupPanelModeSelect.Text = "模式选择";
            // 
            // radioModeMES
            // 
            this.radioModeMES.AutoSize = true;
            this.radioModeMES.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.radioModeMES.Location = new System.Drawing.Point(21, 2);
            this.radioModeMES.Name = "radioModeMES";
            this.radioModeMES.Size = new System.Drawing.Size(65, 16);
            this.radioModeMES.TabIndex = 19;
            this.radioModeMES.TabStop = true;
            this.radioModeMES.Text = "MES模式";
            this.radioModeMES.UseVisualStyleBackColor = true;
            // 
            // radioModeLocal
            // 
            this.radioModeLocal.AutoSize = true;
            this.radioModeLocal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.radioModeLocal.Location = new System.Drawing.Point(236, 2);
            this.radioModeLocal.Name = "radioModeLocal";
            this.radioModeLocal.Size = new System.Drawing.Size(71, 16);
            this.radioModeLocal.TabIndex = 18;
            this.radioModeLocal.TabStop = true;
            this.radioModeLocal.Text = "本地模式";
            this.radioModeLocal.UseVisualStyleBackColor = true;
            // 
            // btnReslutDir
            // 
            this.btnReslutDir.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnReslutDir.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReslutDir.Location = new System.Drawing.Point(299, 20);
            this.btnReslutDir.Name = "btnReslutDir";
            this.btnReslutDir.Size = new System.Drawing.Size(31, 23);
            this.btnReslutDir.TabIndex = 74;
            this.btnReslutDir.Text = "...";
            this.btnReslutDir.Click += new System.EventHandler(this.btnBackupDir_Click);
            // 
            // groupUploadMesFailBackup
            // 
            this.groupUploadMesFailBackup.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupUploadMesFailBackup.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupUploadMesFailBackup.Controls.Add(this.labelDetailedPath);
            this.groupUploadMesFailBackup.Controls.Add(this.btnDetailedDir);
            this.groupUploadMesFailBackup.Controls.Add(this.textBoxDetailedPath);
            this.groupUploadMesFailBackup.Controls.Add(this.labeltxtReslutPath);
            this.groupUploadMesFailBackup.Controls.Add(this.btnReslutDir);
            this.groupUploadMesFailBackup.Controls.Add(this.checkBoxUploadFailBacup);
            this.groupUploadMesFailBackup.Controls.Add(this.textBoxReslutPath);
            this.groupUploadMesFailBackup.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupUploadMesFailBackup.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupUploadMesFailBackup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.groupUploadMesFailBackup.Location = new System.Drawing.Point(12, 405);
            this.groupUploadMesFailBackup.Name = "groupUploadMesFailBackup";
            this.groupUploadMesFailBackup.Size = new System.Drawing.Size(392, 81);
            this.groupUploadMesFailBackup.TabIndex = 72;
            this.groupUploadMesFailBackup.TabStop = false;
            // 
            // labelDetailedPath
            // 
            this.labelDetailedPath.AutoEllipsis = true;
            this.labelDetailedPath.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.labelDetailedPath.Location = new System.Drawing.Point(19, 54);
            this.labelDetailedPath.Name = "labelDetailedPath";
            this.labelDetailedPath.Size = new System.Drawing.Size(92, 17);
            this.labelDetailedPath.TabIndex = 76;
            this.labelDetailedPath.Text = "详细数据目录：";
            // 
            // btnDetailedDir
            // 
            this.btnDetailedDir.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDetailedDir.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDetailedDir.Location = new System.Drawing.Point(299, 49);
            this.btnDetailedDir.Name = "btnDetailedDir";
            this.btnDetailedDir.Size = new System.Drawing.Size(31, 23);
            this.btnDetailedDir.TabIndex = 77;
            this.btnDetailedDir.Text = "...";
            this.btnDetailedDir.Click += new System.EventHandler(this.btnDetailedDir_Click);
            // 
            // textBoxDetailedPath
            // 
            this.textBoxDetailedPath.Location = new System.Drawing.Point(116, 50);
            this.textBoxDetailedPath.Name = "textBoxDetailedPath";
            this.textBoxDetailedPath.Size = new System.Drawing.Size(183, 23);
            this.textBoxDetailedPath.TabIndex = 75;
            // 
            // labeltxtReslutPath
            // 
            this.labeltxtReslutPath.AutoEllipsis = true;
            this.labeltxtReslutPath.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.labeltxtReslutPath.Location = new System.Drawing.Point(19, 25);
            this.labeltxtReslutPath.Name = "labeltxtReslutPath";
            this.labeltxtReslutPath.Size = new System.Drawing.Size(92, 17);
            this.labeltxtReslutPath.TabIndex = 66;
            this.labeltxtReslutPath.Text = "结果数据目录：";
            // 
            // checkBoxUploadFailBacup
            // 
            this.checkBoxUploadFailBacup.AutoSize = true;
            this.checkBoxUploadFailBacup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.checkBoxUploadFailBacup.Location = new System.Drawing.Point(5, 0);
            this.checkBoxUploadFailBacup.Name = "checkBoxUploadFailBacup";
            this.checkBoxUploadFailBacup.Size = new System.Drawing.Size(137, 21);
            this.checkBoxUploadFailBacup.TabIndex = 73;
            this.checkBoxUploadFailBacup.Text = "上传MES失败时备份";
            this.checkBoxUploadFailBacup.UseVisualStyleBackColor = true;
            this.checkBoxUploadFailBacup.CheckedChanged += new System.EventHandler(this.checkBoxUploadFailBacup_CheckedChanged);
            // 
            // textBoxReslutPath
            // 
            this.textBoxReslutPath.Location = new System.Drawing.Point(116, 21);
            this.textBoxReslutPath.Name = "textBoxReslutPath";
            this.textBoxReslutPath.Size = new System.Drawing.Size(183, 23);
            this.textBoxReslutPath.TabIndex = 20;
            // 
            // toolTip1
            // 
            this.toolTip1.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip1_Popup);
            // 
            // groupPanelTempDetectionShield
            // 
            this.groupPanelTempDetectionShield.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupPanelTempDetectionShield.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupPanelTempDetectionShield.Controls.Add(this.dataGridViewTempDetectionShield);
            this.groupPanelTempDetectionShield.Controls.Add(this.checkBoxIsTempDetectionShield);
            this.groupPanelTempDetectionShield.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupPanelTempDetectionShield.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupPanelTempDetectionShield.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.groupPanelTempDetectionShield.Location = new System.Drawing.Point(12, 158);
            this.groupPanelTempDetectionShield.Name = "groupPanelTempDetectionShield";
            this.groupPanelTempDetectionShield.Size = new System.Drawing.Size(392, 175);
            this.groupPanelTempDetectionShield.TabIndex = 73;
            this.groupPanelTempDetectionShield.TabStop = false;
            // 
            // dataGridViewTempDetectionShield
            // 
            this.dataGridViewTempDetectionShield.AllowUserToAddRows = false;
            this.dataGridViewTempDetectionShield.AllowUserToResizeColumns = false;
            this.dataGridViewTempDetectionShield.AllowUserToResizeRows = false;
            this.dataGridViewTempDetectionShield.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewTempDetectionShield.bIntervalColor = false;
            this.dataGridViewTempDetectionShield.bNeedDisableGray = false;
            this.dataGridViewTempDetectionShield.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTempDetectionShield.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTempDetectionShield.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTempDetectionShield.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewTempDetectionShield.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSelect,
            this.colShield});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTempDetectionShield.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTempDetectionShield.EnableHeadersVisualStyles = false;
            this.dataGridViewTempDetectionShield.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewTempDetectionShield.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewTempDetectionShield.Location = new System.Drawing.Point(11, 20);
            this.dataGridViewTempDetectionShield.Name = "dataGridViewTempDetectionShield";
            this.dataGridViewTempDetectionShield.ReDrawHead = false;
            this.dataGridViewTempDetectionShield.RowHeadersVisible = false;
            this.dataGridViewTempDetectionShield.RowTemplate.Height = 23;
            this.dataGridViewTempDetectionShield.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewTempDetectionShield.Size = new System.Drawing.Size(360, 145);
            this.dataGridViewTempDetectionShield.TabIndex = 70;
            // 
            // colSelect
            // 
            this.colSelect.HeaderText = "选择";
            this.colSelect.Name = "colSelect";
            // 
            // colShield
            // 
            this.colShield.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colShield.HeaderText = "温度检测屏蔽";
            this.colShield.Name = "colShield";
            this.colShield.ReadOnly = true;
            this.colShield.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // checkBoxIsTempDetectionShield
            // 
            this.checkBoxIsTempDetectionShield.AutoSize = true;
            this.checkBoxIsTempDetectionShield.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.checkBoxIsTempDetectionShield.Location = new System.Drawing.Point(6, 0);
            this.checkBoxIsTempDetectionShield.Name = "checkBoxIsTempDetectionShield";
            this.checkBoxIsTempDetectionShield.Size = new System.Drawing.Size(123, 21);
            this.checkBoxIsTempDetectionShield.TabIndex = 0;
            this.checkBoxIsTempDetectionShield.Text = "执行温度检测屏蔽";
            this.checkBoxIsTempDetectionShield.UseVisualStyleBackColor = true;
            this.checkBoxIsTempDetectionShield.CheckedChanged += new System.EventHandler(this.checkBoxIsTempDetectionShield_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Red;
            this.panel1.Location = new System.Drawing.Point(33, 613);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 12);
            this.panel1.TabIndex = 80;
            this.panel1.Visible = false;
            // 
            // textBoxDevConfig
            // 
            this.textBoxDevConfig.Location = new System.Drawing.Point(113, 0);
            this.textBoxDevConfig.Name = "textBoxDevConfig";
            this.textBoxDevConfig.Size = new System.Drawing.Size(183, 21);
            this.textBoxDevConfig.TabIndex = 13;
            // 
            // labelDevConfig
            // 
            this.labelDevConfig.AutoSize = true;
            this.labelDevConfig.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.labelDevConfig.Location = new System.Drawing.Point(19, 6);
            this.labelDevConfig.Name = "labelDevConfig";
            this.labelDevConfig.Size = new System.Drawing.Size(77, 12);
            this.labelDevConfig.TabIndex = 12;
            this.labelDevConfig.Text = "设备号配置：";
            // 
            // textBoxScannerCom
            // 
            this.textBoxScannerCom.Location = new System.Drawing.Point(113, 28);
            this.textBoxScannerCom.Name = "textBoxScannerCom";
            this.textBoxScannerCom.Size = new System.Drawing.Size(183, 21);
            this.textBoxScannerCom.TabIndex = 15;
            // 
            // labeltxtScannerCom
            // 
            this.labeltxtScannerCom.AutoSize = true;
            this.labeltxtScannerCom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.labeltxtScannerCom.Location = new System.Drawing.Point(19, 33);
            this.labeltxtScannerCom.Name = "labeltxtScannerCom";
            this.labeltxtScannerCom.Size = new System.Drawing.Size(83, 12);
            this.labeltxtScannerCom.TabIndex = 14;
            this.labeltxtScannerCom.Text = "扫码枪COM口：";
            // 
            // textBoxStepDataPath
            // 
            this.textBoxStepDataPath.Location = new System.Drawing.Point(113, 56);
            this.textBoxStepDataPath.Name = "textBoxStepDataPath";
            this.textBoxStepDataPath.Size = new System.Drawing.Size(183, 21);
            this.textBoxStepDataPath.TabIndex = 75;
            // 
            // buttonStepDataPath
            // 
            this.buttonStepDataPath.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonStepDataPath.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonStepDataPath.Location = new System.Drawing.Point(296, 55);
            this.buttonStepDataPath.Name = "buttonStepDataPath";
            this.buttonStepDataPath.Size = new System.Drawing.Size(31, 23);
            this.buttonStepDataPath.TabIndex = 77;
            this.buttonStepDataPath.Text = "...";
            this.buttonStepDataPath.Click += new System.EventHandler(this.buttonStepDataPath_Click);
            // 
            // labeltxtStepDataPath
            // 
            this.labeltxtStepDataPath.AutoSize = true;
            this.labeltxtStepDataPath.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.labeltxtStepDataPath.Location = new System.Drawing.Point(19, 61);
            this.labeltxtStepDataPath.Name = "labeltxtStepDataPath";
            this.labeltxtStepDataPath.Size = new System.Drawing.Size(89, 12);
            this.labeltxtStepDataPath.TabIndex = 76;
            this.labeltxtStepDataPath.Text = "详细数据目录：";
            // 
            // groupPanelParaConfig
            // 
            this.groupPanelParaConfig.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelParaConfig.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelParaConfig.Controls.Add(this.labeltxtStepDataPath);
            this.groupPanelParaConfig.Controls.Add(this.buttonStepDataPath);
            this.groupPanelParaConfig.Controls.Add(this.textBoxStepDataPath);
            this.groupPanelParaConfig.Controls.Add(this.labeltxtScannerCom);
            this.groupPanelParaConfig.Controls.Add(this.textBoxScannerCom);
            this.groupPanelParaConfig.Controls.Add(this.labelDevConfig);
            this.groupPanelParaConfig.Controls.Add(this.textBoxDevConfig);
            this.groupPanelParaConfig.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelParaConfig.DrawTitleBox = false;
            this.groupPanelParaConfig.Location = new System.Drawing.Point(12, 495);
            this.groupPanelParaConfig.Name = "groupPanelParaConfig";
            this.groupPanelParaConfig.Size = new System.Drawing.Size(392, 110);
            // 
            // 
            // 
            this.groupPanelParaConfig.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelParaConfig.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelParaConfig.Style.BackColorGradientAngle = 90;
            this.groupPanelParaConfig.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelParaConfig.Style.BorderBottomWidth = 1;
            this.groupPanelParaConfig.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.groupPanelParaConfig.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelParaConfig.Style.BorderLeftWidth = 1;
            this.groupPanelParaConfig.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelParaConfig.Style.BorderRightWidth = 1;
            this.groupPanelParaConfig.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelParaConfig.Style.BorderTopWidth = 1;
            this.groupPanelParaConfig.Style.CornerDiameter = 4;
            this.groupPanelParaConfig.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelParaConfig.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelParaConfig.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanelParaConfig.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanelParaConfig.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelParaConfig.TabIndex = 70;
            this.groupPanelParaConfig.Text = "参数";
            // 
            // AutoLineTrayCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(433, 560);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupPanelTempDetectionShield);
            this.Controls.Add(this.groupPanelModeSelect);
            this.Controls.Add(this.groupUploadMesFailBackup);
            this.Controls.Add(this.groupPanelParaConfig);
            this.Controls.Add(this.groupPanelTrayCode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoLineTrayCode";
            this.Text = "AutoLineTrayCode";
            this.groupPanelTrayCode.ResumeLayout(false);
            this.groupPanelTrayCode.PerformLayout();
            this.groupPanelModeSelect.ResumeLayout(false);
            this.groupPanelModeSelect.PerformLayout();
            this.groupUploadMesFailBackup.ResumeLayout(false);
            this.groupUploadMesFailBackup.PerformLayout();
            this.groupPanelTempDetectionShield.ResumeLayout(false);
            this.groupPanelTempDetectionShield.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTempDetectionShield)).EndInit();
            this.groupPanelParaConfig.ResumeLayout(false);
            this.groupPanelParaConfig.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TextBox textBoxVerifyCode;
        private System.Windows.Forms.Label labelHorizontalLine;
        private System.Windows.Forms.Label labelCellCodeVerify;
        private System.Windows.Forms.TextBox textBoxTrayCode;
        private System.Windows.Forms.Label labelTrayCode;
        private System.Windows.Forms.TextBox textBoxPostCode;
        private System.Windows.Forms.Label labelPostCodeTxt;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelTrayCode;
        private System.Windows.Forms.CheckBox checkBoxIsVerify;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelModeSelect;
        private System.Windows.Forms.RadioButton radioModeMES;
        private System.Windows.Forms.RadioButton radioModeLocal;
        private System.Windows.Forms.Button btnReslutDir;
        private CommonCtrl.GroupBoxExBorder groupUploadMesFailBackup;
        private System.Windows.Forms.TextBox textBoxReslutPath;
        private System.Windows.Forms.CheckBox checkBoxUploadFailBacup;
        private System.Windows.Forms.Label labeltxtReslutPath;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label labelDetailedPath;
        private System.Windows.Forms.Button btnDetailedDir;
        private System.Windows.Forms.TextBox textBoxDetailedPath;
        private System.Windows.Forms.CheckBox checkBoxHaveMaterialStartCheck;
        private CommonCtrl.LimitTextBox textBoxCellNumber;
        private CommonCtrl.GroupBoxExBorder groupPanelTempDetectionShield;
        private CommonCtrl.DataGridViewNF dataGridViewTempDetectionShield;
        private System.Windows.Forms.CheckBox checkBoxIsTempDetectionShield;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn colShield;
        private System.Windows.Forms.TextBox textBoxDevConfig;
        private System.Windows.Forms.Label labelDevConfig;
        private System.Windows.Forms.TextBox textBoxScannerCom;
        private System.Windows.Forms.Label labeltxtScannerCom;
        private System.Windows.Forms.TextBox textBoxStepDataPath;
        private System.Windows.Forms.Button buttonStepDataPath;
        private System.Windows.Forms.Label labeltxtStepDataPath;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelParaConfig;
    }
}
