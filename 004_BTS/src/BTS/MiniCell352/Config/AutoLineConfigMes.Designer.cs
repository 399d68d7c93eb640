namespace BTS.MiniCell352.Config
{
    public partial class AutoLineConfigMes : AutoLineConfigForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BTS.MiniCell352.Config.AutoLineConfigMes));
            this.groupPanelTrayCode = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.dataGridViewTrayCode = new CommonCtrl.DataGridViewNF();
            this.colTrayCodeFixID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTrayCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlMES = new CommonCtrl.PanelExBorder();
            this.cmbUrlInputMode = new System.Windows.Forms.ComboBox();
            this.lblUrlInputMode = new System.Windows.Forms.Label();
            this.lblMesURL = new System.Windows.Forms.Label();
            this.TextMesURL = new CommonCtrl.LimitTextBox();
            this.lblMesLogPath = new System.Windows.Forms.Label();
            this.TextMesLogPath = new CommonCtrl.LimitTextBox();
            this.grpError = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lmtxtMesRetryTimes = new CommonCtrl.LimitTextBox();
            this.lblMesRetryTimes_2 = new System.Windows.Forms.Label();
            this.lblMesRetryTimes_1 = new System.Windows.Forms.Label();
            this.grpSOC = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.textResource3 = new System.Windows.Forms.TextBox();
            this.textResource2 = new System.Windows.Forms.TextBox();
            this.textResource1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblDcGroup = new System.Windows.Forms.Label();
            this.TextDcGroup = new CommonCtrl.LimitTextBox();
            this.lblDcGroup2 = new System.Windows.Forms.Label();
            this.TextDcGroup2 = new CommonCtrl.LimitTextBox();
            this.TextDcGroupVers = new CommonCtrl.LimitTextBox();
            this.lblMesOperation = new System.Windows.Forms.Label();
            this.lblDcGroupVers = new System.Windows.Forms.Label();
            this.lblMesOperation2 = new System.Windows.Forms.Label();
            this.TextMesTimeOut = new CommonCtrl.LimitTextBox();
            this.TextMesOperation = new CommonCtrl.LimitTextBox();
            this.lblMesTimeOut = new System.Windows.Forms.Label();
            this.TextMesOperation2 = new CommonCtrl.LimitTextBox();
            this.TextMesSite = new CommonCtrl.LimitTextBox();
            this.TextUser2 = new CommonCtrl.LimitTextBox();
            this.TextUser = new CommonCtrl.LimitTextBox();
            this.lblMesUser = new System.Windows.Forms.Label();
            this.lblMesOperVersion = new System.Windows.Forms.Label();
            this.TextActivityID = new CommonCtrl.LimitTextBox();
            this.lblMesPasswd = new System.Windows.Forms.Label();
            this.lblActivityID = new System.Windows.Forms.Label();
            this.TextMesUserName = new CommonCtrl.LimitTextBox();
            this.TextMesOperVersion = new CommonCtrl.LimitTextBox();
            this.TextMesPasswd = new CommonCtrl.LimitTextBox();
            this.lblCellMode = new System.Windows.Forms.Label();
            this.lblMesResource = new System.Windows.Forms.Label();
            this.TextMesResource = new CommonCtrl.LimitTextBox();
            this.lblMesSite = new System.Windows.Forms.Label();
            this.lblMesUser2 = new System.Windows.Forms.Label();
            this.lblMesUserName = new System.Windows.Forms.Label();
            this.btnXChooseParam = new System.Windows.Forms.Button();
            this.txtFailedNC = new CommonCtrl.LimitTextBox();
            this.lblFailedNC = new System.Windows.Forms.Label();
            this.lblOverStationMode = new System.Windows.Forms.Label();
            this.cmbOverStationMode = new System.Windows.Forms.ComboBox();
            this.grpInformationConfig = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cmbCellMode = new System.Windows.Forms.ComboBox();
            this.groupPanelTrayCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTrayCode)).BeginInit();
            this.pnlMES.SuspendLayout();
            this.grpError.SuspendLayout();
            this.grpSOC.SuspendLayout();
            this.grpInformationConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanelTrayCode
            // 
            this.groupPanelTrayCode.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelTrayCode.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelTrayCode.Controls.Add(this.dataGridViewTrayCode);
            this.groupPanelTrayCode.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelTrayCode.DrawTitleBox = false;
            this.groupPanelTrayCode.Location = new System.Drawing.Point(9, 502);
            this.groupPanelTrayCode.Name = "groupPanelTrayCode";
            this.groupPanelTrayCode.Size = new System.Drawing.Size(396, 125);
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
            this.groupPanelTrayCode.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.groupPanelTrayCode.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanelTrayCode.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanelTrayCode.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelTrayCode.TabIndex = 48;
            this.groupPanelTrayCode.Text = "托盘编码";
            // 
            // dataGridViewTrayCode
            // 
            this.dataGridViewTrayCode.AllowUserToResizeRows = false;
            this.dataGridViewTrayCode.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewTrayCode.bIntervalColor = false;
            this.dataGridViewTrayCode.bNeedDisableGray = false;
            this.dataGridViewTrayCode.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTrayCode.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTrayCode.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTrayCode.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewTrayCode.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTrayCodeFixID,
            this.colTrayCode});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTrayCode.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTrayCode.EnableHeadersVisualStyles = false;
            this.dataGridViewTrayCode.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewTrayCode.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewTrayCode.Location = new System.Drawing.Point(4, 2);
            this.dataGridViewTrayCode.Name = "dataGridViewTrayCode";
            this.dataGridViewTrayCode.ReDrawHead = false;
            this.dataGridViewTrayCode.RowHeadersVisible = false;
            this.dataGridViewTrayCode.RowTemplate.Height = 23;
            this.dataGridViewTrayCode.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewTrayCode.Size = new System.Drawing.Size(394, 94);
            this.dataGridViewTrayCode.TabIndex = 18;
            // 
            // colTrayCodeFixID
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colTrayCodeFixID.DefaultCellStyle = dataGridViewCellStyle3;
            this.colTrayCodeFixID.HeaderText = "夹具号";
            this.colTrayCodeFixID.Name = "colTrayCodeFixID";
            this.colTrayCodeFixID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTrayCodeFixID.Width = 60;
            // 
            // colTrayCode
            // 
            this.colTrayCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colTrayCode.HeaderText = "托盘编码";
            this.colTrayCode.Name = "colTrayCode";
            // 
            // pnlMES
            // 
            this.pnlMES.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlMES.Controls.Add(this.cmbUrlInputMode);
            this.pnlMES.Controls.Add(this.lblUrlInputMode);
            this.pnlMES.Controls.Add(this.lblMesURL);
            this.pnlMES.Controls.Add(this.TextMesURL);
            this.pnlMES.Controls.Add(this.lblMesLogPath);
            this.pnlMES.Controls.Add(this.TextMesLogPath);
            this.pnlMES.Location = new System.Drawing.Point(9, 250);
            this.pnlMES.Name = "pnlMES";
            this.pnlMES.Size = new System.Drawing.Size(400, 83);
            this.pnlMES.TabIndex = 47;
            // 
            // cmbUrlInputMode
            // 
            this.cmbUrlInputMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUrlInputMode.FormattingEnabled = true;
            this.cmbUrlInputMode.ItemHeight = 12;
            this.cmbUrlInputMode.Location = new System.Drawing.Point(112, 5);
            this.cmbUrlInputMode.Name = "cmbUrlInputMode";
            this.cmbUrlInputMode.Size = new System.Drawing.Size(185, 20);
            this.cmbUrlInputMode.TabIndex = 43;
            this.cmbUrlInputMode.SelectedIndexChanged += new System.EventHandler(this.cmbUrlInputMode_SelectedIndexChanged);
            // 
            // lblUrlInputMode
            // 
            this.lblUrlInputMode.AutoEllipsis = true;
            this.lblUrlInputMode.Location = new System.Drawing.Point(7, 10);
            this.lblUrlInputMode.Name = "lblUrlInputMode";
            this.lblUrlInputMode.Size = new System.Drawing.Size(77, 12);
            this.lblUrlInputMode.TabIndex = 34;
            this.lblUrlInputMode.Text = "URL输入模式:";
            // 
            // lblMesURL
            // 
            this.lblMesURL.AutoEllipsis = true;
            this.lblMesURL.Location = new System.Drawing.Point(7, 31);
            this.lblMesURL.Name = "lblMesURL";
            this.lblMesURL.Size = new System.Drawing.Size(29, 12);
            this.lblMesURL.TabIndex = 13;
            this.lblMesURL.Text = "URL:";
            // 
            // TextMesURL
            // 
            this.TextMesURL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.TextMesURL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextMesURL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.TextMesURL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.TextMesURL.Location = new System.Drawing.Point(112, 28);
            this.TextMesURL.Name = "TextMesURL";
            this.TextMesURL.Size = new System.Drawing.Size(285, 23);
            this.TextMesURL.TabIndex = 14;
            this.TextMesURL.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextMesURL.TextEncode")));
            this.TextMesURL.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TextMesURL_MouseDoubleClick);
            // 
            // lblMesLogPath
            // 
            this.lblMesLogPath.AutoEllipsis = true;
            this.lblMesLogPath.Location = new System.Drawing.Point(7, 54);
            this.lblMesLogPath.Name = "lblMesLogPath";
            this.lblMesLogPath.Size = new System.Drawing.Size(101, 12);
            this.lblMesLogPath.TabIndex = 32;
            this.lblMesLogPath.Text = "MES接口日志路径:";
            // 
            // TextMesLogPath
            // 
            this.TextMesLogPath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.TextMesLogPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextMesLogPath.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.TextMesLogPath.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.TextMesLogPath.Location = new System.Drawing.Point(112, 52);
            this.TextMesLogPath.Name = "TextMesLogPath";
            this.TextMesLogPath.Size = new System.Drawing.Size(285, 23);
            this.TextMesLogPath.TabIndex = 33;
            this.TextMesLogPath.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextMesLogPath.TextEncode")));
            // 
            // grpError
            // 
            this.grpError.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpError.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpError.Controls.Add(this.lmtxtMesRetryTimes);
            this.grpError.Controls.Add(this.lblMesRetryTimes_2);
            this.grpError.Controls.Add(this.lblMesRetryTimes_1);
            this.grpError.DisabledBackColor = System.Drawing.Color.Empty;
            this.grpError.DrawTitleBox = false;
            this.grpError.Location = new System.Drawing.Point(9, 447);
            this.grpError.Name = "grpError";
            this.grpError.Size = new System.Drawing.Size(396, 51);
            // 
            // 
            // 
            this.grpError.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpError.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpError.Style.BackColorGradientAngle = 90;
            this.grpError.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpError.Style.BorderBottomWidth = 1;
            this.grpError.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.grpError.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpError.Style.BorderLeftWidth = 1;
            this.grpError.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpError.Style.BorderRightWidth = 1;
            this.grpError.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpError.Style.BorderTopWidth = 1;
            this.grpError.Style.CornerDiameter = 4;
            this.grpError.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpError.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.grpError.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.grpError.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.grpError.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpError.TabIndex = 44;
            this.grpError.Text = "MES返回错误重试次数";
            // 
            // lmtxtMesRetryTimes
            // 
            this.lmtxtMesRetryTimes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.lmtxtMesRetryTimes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lmtxtMesRetryTimes.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lmtxtMesRetryTimes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.lmtxtMesRetryTimes.Location = new System.Drawing.Point(158, 3);
            this.lmtxtMesRetryTimes.Max = 4D;
            this.lmtxtMesRetryTimes.Min = 0D;
            this.lmtxtMesRetryTimes.Name = "lmtxtMesRetryTimes";
            this.lmtxtMesRetryTimes.Size = new System.Drawing.Size(26, 23);
            this.lmtxtMesRetryTimes.TabIndex = 11;
            this.lmtxtMesRetryTimes.TextEncode = ((System.Text.Encoding)(resources.GetObject("lmtxtMesRetryTimes.TextEncode")));
            this.lmtxtMesRetryTimes.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            // 
            // lblMesRetryTimes_2
            // 
            this.lblMesRetryTimes_2.AutoSize = true;
            this.lblMesRetryTimes_2.Location = new System.Drawing.Point(194, 7);
            this.lblMesRetryTimes_2.Name = "lblMesRetryTimes_2";
            this.lblMesRetryTimes_2.Size = new System.Drawing.Size(101, 12);
            this.lblMesRetryTimes_2.TabIndex = 1;
            this.lblMesRetryTimes_2.Text = "次 (0为一直重试)";
            // 
            // lblMesRetryTimes_1
            // 
            this.lblMesRetryTimes_1.AutoEllipsis = true;
            this.lblMesRetryTimes_1.Location = new System.Drawing.Point(10, 7);
            this.lblMesRetryTimes_1.Name = "lblMesRetryTimes_1";
            this.lblMesRetryTimes_1.Size = new System.Drawing.Size(131, 12);
            this.lblMesRetryTimes_1.TabIndex = 0;
            this.lblMesRetryTimes_1.Text = "调用mes失败重试次数：";
            // 
            // grpSOC
            // 
            this.grpSOC.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpSOC.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpSOC.Controls.Add(this.textResource3);
            this.grpSOC.Controls.Add(this.textResource2);
            this.grpSOC.Controls.Add(this.textResource1);
            this.grpSOC.Controls.Add(this.label4);
            this.grpSOC.Controls.Add(this.label6);
            this.grpSOC.Controls.Add(this.label8);
            this.grpSOC.DisabledBackColor = System.Drawing.Color.Empty;
            this.grpSOC.DrawTitleBox = false;
            this.grpSOC.Location = new System.Drawing.Point(9, 339);
            this.grpSOC.Name = "grpSOC";
            this.grpSOC.Size = new System.Drawing.Size(397, 101);
            // 
            // 
            // 
            this.grpSOC.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpSOC.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpSOC.Style.BackColorGradientAngle = 90;
            this.grpSOC.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpSOC.Style.BorderBottomWidth = 1;
            this.grpSOC.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.grpSOC.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpSOC.Style.BorderLeftWidth = 1;
            this.grpSOC.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpSOC.Style.BorderRightWidth = 1;
            this.grpSOC.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpSOC.Style.BorderTopWidth = 1;
            this.grpSOC.Style.CornerDiameter = 4;
            this.grpSOC.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpSOC.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.grpSOC.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.grpSOC.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.grpSOC.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpSOC.TabIndex = 45;
            this.grpSOC.Text = "SOC资源号配置";
            // 
            // textResource3
            // 
            this.textResource3.Location = new System.Drawing.Point(119, 50);
            this.textResource3.Name = "textResource3";
            this.textResource3.Size = new System.Drawing.Size(101, 21);
            this.textResource3.TabIndex = 10;
            // 
            // textResource2
            // 
            this.textResource2.Location = new System.Drawing.Point(119, 26);
            this.textResource2.Name = "textResource2";
            this.textResource2.Size = new System.Drawing.Size(101, 21);
            this.textResource2.TabIndex = 9;
            // 
            // textResource1
            // 
            this.textResource1.Location = new System.Drawing.Point(119, 2);
            this.textResource1.Name = "textResource1";
            this.textResource1.Size = new System.Drawing.Size(101, 21);
            this.textResource1.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoEllipsis = true;
            this.label4.Location = new System.Drawing.Point(11, 53);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(95, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "夹具9-12资源号:";
            // 
            // label6
            // 
            this.label6.AutoEllipsis = true;
            this.label6.Location = new System.Drawing.Point(11, 29);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(89, 12);
            this.label6.TabIndex = 3;
            this.label6.Text = "夹具5-8资源号:";
            // 
            // label8
            // 
            this.label8.AutoEllipsis = true;
            this.label8.Location = new System.Drawing.Point(11, 5);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(89, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "夹具1-4资源号:";
            // 
            // toolTip1
            // 
            this.toolTip1.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip1_Popup);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(9, 633);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(126, 13);
            this.panel1.TabIndex = 49;
            this.panel1.Visible = false;
            // 
            // lblDcGroup
            // 
            this.lblDcGroup.AutoEllipsis = true;
            this.lblDcGroup.Location = new System.Drawing.Point(202, 51);
            this.lblDcGroup.Name = "lblDcGroup";
            this.lblDcGroup.Size = new System.Drawing.Size(83, 12);
            this.lblDcGroup.TabIndex = 22;
            this.lblDcGroup.Text = "DC采集组:";
            // 
            // TextDcGroup
            // 
            this.TextDcGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.TextDcGroup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextDcGroup.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.TextDcGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.TextDcGroup.Location = new System.Drawing.Point(288, 47);
            this.TextDcGroup.Name = "TextDcGroup";
            this.TextDcGroup.Size = new System.Drawing.Size(100, 23);
            this.TextDcGroup.TabIndex = 23;
            this.TextDcGroup.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextDcGroup.TextEncode")));
            // 
            // lblDcGroup2
            // 
            this.lblDcGroup2.AutoEllipsis = true;
            this.lblDcGroup2.Location = new System.Drawing.Point(202, 167);
            this.lblDcGroup2.Name = "lblDcGroup2";
            this.lblDcGroup2.Size = new System.Drawing.Size(83, 12);
            this.lblDcGroup2.TabIndex = 22;
            this.lblDcGroup2.Text = "DC采集组_DCR:";
            // 
            // TextDcGroup2
            // 
            this.TextDcGroup2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.TextDcGroup2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextDcGroup2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.TextDcGroup2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.TextDcGroup2.Location = new System.Drawing.Point(288, 163);
            this.TextDcGroup2.Name = "TextDcGroup2";
            this.TextDcGroup2.Size = new System.Drawing.Size(100, 23);
            this.TextDcGroup2.TabIndex = 23;
            this.TextDcGroup2.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextDcGroup2.TextEncode")));
            // 
            // TextDcGroupVers
            // 
            this.TextDcGroupVers.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.TextDcGroupVers.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextDcGroupVers.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.TextDcGroupVers.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.TextDcGroupVers.Location = new System.Drawing.Point(96, 70);
            this.TextDcGroupVers.Name = "TextDcGroupVers";
            this.TextDcGroupVers.Size = new System.Drawing.Size(100, 23);
            this.TextDcGroupVers.TabIndex = 25;
            this.TextDcGroupVers.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextDcGroupVers.TextEncode")));
            // 
            // lblMesOperation
            // 
            this.lblMesOperation.AutoEllipsis = true;
            this.lblMesOperation.Location = new System.Drawing.Point(202, 120);
            this.lblMesOperation.Name = "lblMesOperation";
            this.lblMesOperation.Size = new System.Drawing.Size(83, 12);
            this.lblMesOperation.TabIndex = 7;
            this.lblMesOperation.Text = "工位:";
            // 
            // lblDcGroupVers
            // 
            this.lblDcGroupVers.AutoEllipsis = true;
            this.lblDcGroupVers.Location = new System.Drawing.Point(9, 74);
            this.lblDcGroupVers.Name = "lblDcGroupVers";
            this.lblDcGroupVers.Size = new System.Drawing.Size(83, 12);
            this.lblDcGroupVers.TabIndex = 24;
            this.lblDcGroupVers.Text = "DC采集组版本:";
            // 
            // lblMesOperation2
            // 
            this.lblMesOperation2.AutoEllipsis = true;
            this.lblMesOperation2.Location = new System.Drawing.Point(202, 143);
            this.lblMesOperation2.Name = "lblMesOperation2";
            this.lblMesOperation2.Size = new System.Drawing.Size(83, 12);
            this.lblMesOperation2.TabIndex = 7;
            this.lblMesOperation2.Text = "DCR工位:";
            // 
            // TextMesTimeOut
            // 
            this.TextMesTimeOut.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.TextMesTimeOut.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextMesTimeOut.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.TextMesTimeOut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.TextMesTimeOut.Location = new System.Drawing.Point(288, 93);
            this.TextMesTimeOut.Name = "TextMesTimeOut";
            this.TextMesTimeOut.Size = new System.Drawing.Size(100, 23);
            this.TextMesTimeOut.TabIndex = 20;
            this.TextMesTimeOut.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextMesTimeOut.TextEncode")));
            this.TextMesTimeOut.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            // 
            // TextMesOperation
            // 
            this.TextMesOperation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.TextMesOperation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextMesOperation.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.TextMesOperation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.TextMesOperation.Location = new System.Drawing.Point(288, 116);
            this.TextMesOperation.Name = "TextMesOperation";
            this.TextMesOperation.Size = new System.Drawing.Size(74, 23);
            this.TextMesOperation.TabIndex = 8;
            this.TextMesOperation.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextMesOperation.TextEncode")));
            this.TextMesOperation.Leave += new System.EventHandler(this.TextMesOperation_Leave);
            // 
            // lblMesTimeOut
            // 
            this.lblMesTimeOut.AutoEllipsis = true;
            this.lblMesTimeOut.Location = new System.Drawing.Point(202, 97);
            this.lblMesTimeOut.Name = "lblMesTimeOut";
            this.lblMesTimeOut.Size = new System.Drawing.Size(83, 12);
            this.lblMesTimeOut.TabIndex = 19;
            this.lblMesTimeOut.Text = "超时(毫秒):";
            // 
            // TextMesOperation2
            // 
            this.TextMesOperation2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.TextMesOperation2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextMesOperation2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.TextMesOperation2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.TextMesOperation2.Location = new System.Drawing.Point(288, 139);
            this.TextMesOperation2.Name = "TextMesOperation2";
            this.TextMesOperation2.Size = new System.Drawing.Size(100, 23);
            this.TextMesOperation2.TabIndex = 8;
            this.TextMesOperation2.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextMesOperation2.TextEncode")));
            this.TextMesOperation2.Leave += new System.EventHandler(this.TextMesOperation_Leave);
            // 
            // TextMesSite
            // 
            this.TextMesSite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.TextMesSite.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextMesSite.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.TextMesSite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.TextMesSite.Location = new System.Drawing.Point(96, 24);
            this.TextMesSite.Name = "TextMesSite";
            this.TextMesSite.Size = new System.Drawing.Size(100, 23);
            this.TextMesSite.TabIndex = 6;
            this.TextMesSite.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextMesSite.TextEncode")));
            // 
            // TextUser2
            // 
            this.TextUser2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.TextUser2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextUser2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.TextUser2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.TextUser2.Location = new System.Drawing.Point(96, 139);
            this.TextUser2.Name = "TextUser2";
            this.TextUser2.Size = new System.Drawing.Size(100, 23);
            this.TextUser2.TabIndex = 6;
            this.TextUser2.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextUser2.TextEncode")));
            // 
            // TextUser
            // 
            this.TextUser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.TextUser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextUser.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.TextUser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.TextUser.Location = new System.Drawing.Point(96, 116);
            this.TextUser.Name = "TextUser";
            this.TextUser.Size = new System.Drawing.Size(100, 23);
            this.TextUser.TabIndex = 27;
            this.TextUser.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextUser.TextEncode")));
            // 
            // lblMesUser
            // 
            this.lblMesUser.AutoEllipsis = true;
            this.lblMesUser.Location = new System.Drawing.Point(9, 120);
            this.lblMesUser.Name = "lblMesUser";
            this.lblMesUser.Size = new System.Drawing.Size(83, 12);
            this.lblMesUser.TabIndex = 26;
            this.lblMesUser.Text = "操作用户:";
            // 
            // lblMesOperVersion
            // 
            this.lblMesOperVersion.AutoEllipsis = true;
            this.lblMesOperVersion.Location = new System.Drawing.Point(9, 51);
            this.lblMesOperVersion.Name = "lblMesOperVersion";
            this.lblMesOperVersion.Size = new System.Drawing.Size(83, 12);
            this.lblMesOperVersion.TabIndex = 9;
            this.lblMesOperVersion.Text = "工位版本:";
            // 
            // TextActivityID
            // 
            this.TextActivityID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.TextActivityID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextActivityID.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.TextActivityID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.TextActivityID.Location = new System.Drawing.Point(288, 70);
            this.TextActivityID.Name = "TextActivityID";
            this.TextActivityID.Size = new System.Drawing.Size(100, 23);
            this.TextActivityID.TabIndex = 29;
            this.TextActivityID.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextActivityID.TextEncode")));
            // 
            // lblMesPasswd
            // 
            this.lblMesPasswd.AutoEllipsis = true;
            this.lblMesPasswd.Location = new System.Drawing.Point(202, 5);
            this.lblMesPasswd.Name = "lblMesPasswd";
            this.lblMesPasswd.Size = new System.Drawing.Size(83, 12);
            this.lblMesPasswd.TabIndex = 5;
            this.lblMesPasswd.Text = "密码:";
            this.lblMesPasswd.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lblMesPasswd_MouseDoubleClick);
            // 
            // lblActivityID
            // 
            this.lblActivityID.AutoEllipsis = true;
            this.lblActivityID.Location = new System.Drawing.Point(202, 74);
            this.lblActivityID.Name = "lblActivityID";
            this.lblActivityID.Size = new System.Drawing.Size(83, 12);
            this.lblActivityID.TabIndex = 28;
            this.lblActivityID.Text = "ActivityID:";
            // 
            // TextMesUserName
            // 
            this.TextMesUserName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.TextMesUserName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextMesUserName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.TextMesUserName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.TextMesUserName.Location = new System.Drawing.Point(96, 1);
            this.TextMesUserName.Name = "TextMesUserName";
            this.TextMesUserName.Size = new System.Drawing.Size(100, 23);
            this.TextMesUserName.TabIndex = 1;
            this.TextMesUserName.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextMesUserName.TextEncode")));
            // 
            // TextMesOperVersion
            // 
            this.TextMesOperVersion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.TextMesOperVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextMesOperVersion.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.TextMesOperVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.TextMesOperVersion.Location = new System.Drawing.Point(96, 47);
            this.TextMesOperVersion.Name = "TextMesOperVersion";
            this.TextMesOperVersion.Size = new System.Drawing.Size(100, 23);
            this.TextMesOperVersion.TabIndex = 10;
            this.TextMesOperVersion.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextMesOperVersion.TextEncode")));
            // 
            // TextMesPasswd
            // 
            this.TextMesPasswd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.TextMesPasswd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextMesPasswd.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.TextMesPasswd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.TextMesPasswd.Location = new System.Drawing.Point(288, 1);
            this.TextMesPasswd.Name = "TextMesPasswd";
            this.TextMesPasswd.Size = new System.Drawing.Size(100, 23);
            this.TextMesPasswd.TabIndex = 4;
            this.TextMesPasswd.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextMesPasswd.TextEncode")));
            // 
            // lblCellMode
            // 
            this.lblCellMode.AutoEllipsis = true;
            this.lblCellMode.Location = new System.Drawing.Point(9, 97);
            this.lblCellMode.Name = "lblCellMode";
            this.lblCellMode.Size = new System.Drawing.Size(83, 12);
            this.lblCellMode.TabIndex = 36;
            this.lblCellMode.Text = "Cell Mode:";
            // 
            // lblMesResource
            // 
            this.lblMesResource.AutoEllipsis = true;
            this.lblMesResource.Location = new System.Drawing.Point(202, 28);
            this.lblMesResource.Name = "lblMesResource";
            this.lblMesResource.Size = new System.Drawing.Size(83, 12);
            this.lblMesResource.TabIndex = 11;
            this.lblMesResource.Text = "资源号:";
            // 
            // TextMesResource
            // 
            this.TextMesResource.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.TextMesResource.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextMesResource.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.TextMesResource.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.TextMesResource.Location = new System.Drawing.Point(288, 24);
            this.TextMesResource.Name = "TextMesResource";
            this.TextMesResource.Size = new System.Drawing.Size(100, 23);
            this.TextMesResource.TabIndex = 12;
            this.TextMesResource.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextMesResource.TextEncode")));
            // 
            // lblMesSite
            // 
            this.lblMesSite.AutoEllipsis = true;
            this.lblMesSite.Location = new System.Drawing.Point(9, 28);
            this.lblMesSite.Name = "lblMesSite";
            this.lblMesSite.Size = new System.Drawing.Size(83, 12);
            this.lblMesSite.TabIndex = 3;
            this.lblMesSite.Text = "站点:";
            // 
            // lblMesUser2
            // 
            this.lblMesUser2.AutoEllipsis = true;
            this.lblMesUser2.Location = new System.Drawing.Point(9, 143);
            this.lblMesUser2.Name = "lblMesUser2";
            this.lblMesUser2.Size = new System.Drawing.Size(83, 12);
            this.lblMesUser2.TabIndex = 3;
            this.lblMesUser2.Text = "DCR操作用户:";
            // 
            // lblMesUserName
            // 
            this.lblMesUserName.AutoEllipsis = true;
            this.lblMesUserName.Location = new System.Drawing.Point(9, 5);
            this.lblMesUserName.Name = "lblMesUserName";
            this.lblMesUserName.Size = new System.Drawing.Size(83, 12);
            this.lblMesUserName.TabIndex = 0;
            this.lblMesUserName.Text = "用户名:";
            // 
            // btnXChooseParam
            // 
            this.btnXChooseParam.AccessibleRole = System.Windows.Forms.AccessibleRole.PropertyPage;
            this.btnXChooseParam.Location = new System.Drawing.Point(350, 115);
            this.btnXChooseParam.Name = "btnXChooseParam";
            this.btnXChooseParam.Size = new System.Drawing.Size(37, 23);
            this.btnXChooseParam.TabIndex = 16;
            this.btnXChooseParam.Text = "配置";
            this.btnXChooseParam.Click += new System.EventHandler(this.btnXChooseParam_Click);
            // 
            // txtFailedNC
            // 
            this.txtFailedNC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtFailedNC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFailedNC.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtFailedNC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtFailedNC.Location = new System.Drawing.Point(96, 163);
            this.txtFailedNC.Name = "txtFailedNC";
            this.txtFailedNC.Size = new System.Drawing.Size(100, 23);
            this.txtFailedNC.TabIndex = 39;
            this.txtFailedNC.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtFailedNC.TextEncode")));
            this.txtFailedNC.Visible = false;
            // 
            // lblFailedNC
            // 
            this.lblFailedNC.AutoEllipsis = true;
            this.lblFailedNC.Location = new System.Drawing.Point(9, 167);
            this.lblFailedNC.Name = "lblFailedNC";
            this.lblFailedNC.Size = new System.Drawing.Size(83, 12);
            this.lblFailedNC.TabIndex = 38;
            this.lblFailedNC.Text = "次级不合格NC:";
            this.lblFailedNC.Visible = false;
            // 
            // lblOverStationMode
            // 
            this.lblOverStationMode.AutoEllipsis = true;
            this.lblOverStationMode.Location = new System.Drawing.Point(9, 193);
            this.lblOverStationMode.Name = "lblOverStationMode";
            this.lblOverStationMode.Size = new System.Drawing.Size(83, 12);
            this.lblOverStationMode.TabIndex = 40;
            this.lblOverStationMode.Text = "过站模式:";
            this.lblOverStationMode.Visible = false;
            // 
            // cmbOverStationMode
            // 
            this.cmbOverStationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOverStationMode.FormattingEnabled = true;
            this.cmbOverStationMode.ItemHeight = 12;
            this.cmbOverStationMode.Location = new System.Drawing.Point(96, 190);
            this.cmbOverStationMode.Name = "cmbOverStationMode";
            this.cmbOverStationMode.Size = new System.Drawing.Size(198, 20);
            this.cmbOverStationMode.TabIndex = 42;
            this.cmbOverStationMode.Visible = false;
            // 
            // grpInformationConfig
            // 
            this.grpInformationConfig.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpInformationConfig.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpInformationConfig.Controls.Add(this.cmbCellMode);
            this.grpInformationConfig.Controls.Add(this.cmbOverStationMode);
            this.grpInformationConfig.Controls.Add(this.lblOverStationMode);
            this.grpInformationConfig.Controls.Add(this.lblFailedNC);
            this.grpInformationConfig.Controls.Add(this.txtFailedNC);
            this.grpInformationConfig.Controls.Add(this.btnXChooseParam);
            this.grpInformationConfig.Controls.Add(this.lblMesUserName);
            this.grpInformationConfig.Controls.Add(this.lblMesUser2);
            this.grpInformationConfig.Controls.Add(this.lblMesSite);
            this.grpInformationConfig.Controls.Add(this.TextMesResource);
            this.grpInformationConfig.Controls.Add(this.lblMesResource);
            this.grpInformationConfig.Controls.Add(this.lblCellMode);
            this.grpInformationConfig.Controls.Add(this.TextMesPasswd);
            this.grpInformationConfig.Controls.Add(this.TextMesOperVersion);
            this.grpInformationConfig.Controls.Add(this.TextMesUserName);
            this.grpInformationConfig.Controls.Add(this.lblActivityID);
            this.grpInformationConfig.Controls.Add(this.lblMesPasswd);
            this.grpInformationConfig.Controls.Add(this.TextActivityID);
            this.grpInformationConfig.Controls.Add(this.lblMesOperVersion);
            this.grpInformationConfig.Controls.Add(this.lblMesUser);
            this.grpInformationConfig.Controls.Add(this.TextUser);
            this.grpInformationConfig.Controls.Add(this.TextUser2);
            this.grpInformationConfig.Controls.Add(this.TextMesSite);
            this.grpInformationConfig.Controls.Add(this.TextMesOperation2);
            this.grpInformationConfig.Controls.Add(this.lblMesTimeOut);
            this.grpInformationConfig.Controls.Add(this.TextMesOperation);
            this.grpInformationConfig.Controls.Add(this.TextMesTimeOut);
            this.grpInformationConfig.Controls.Add(this.lblMesOperation2);
            this.grpInformationConfig.Controls.Add(this.lblDcGroupVers);
            this.grpInformationConfig.Controls.Add(this.lblMesOperation);
            this.grpInformationConfig.Controls.Add(this.TextDcGroupVers);
            this.grpInformationConfig.Controls.Add(this.TextDcGroup2);
            this.grpInformationConfig.Controls.Add(this.lblDcGroup2);
            this.grpInformationConfig.Controls.Add(this.TextDcGroup);
            this.grpInformationConfig.Controls.Add(this.lblDcGroup);
            this.grpInformationConfig.DisabledBackColor = System.Drawing.Color.Empty;
            this.grpInformationConfig.DrawTitleBox = false;
            this.grpInformationConfig.Location = new System.Drawing.Point(9, 3);
            this.grpInformationConfig.Name = "grpInformationConfig";
            this.grpInformationConfig.Size = new System.Drawing.Size(401, 239);
            // 
            // 
            // 
            this.grpInformationConfig.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpInformationConfig.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpInformationConfig.Style.BackColorGradientAngle = 90;
            this.grpInformationConfig.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpInformationConfig.Style.BorderBottomWidth = 1;
            this.grpInformationConfig.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.grpInformationConfig.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpInformationConfig.Style.BorderLeftWidth = 1;
            this.grpInformationConfig.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpInformationConfig.Style.BorderRightWidth = 1;
            this.grpInformationConfig.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpInformationConfig.Style.BorderTopWidth = 1;
            this.grpInformationConfig.Style.CornerDiameter = 4;
            this.grpInformationConfig.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpInformationConfig.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.grpInformationConfig.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.grpInformationConfig.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.grpInformationConfig.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpInformationConfig.TabIndex = 46;
            this.grpInformationConfig.Text = "MES信息配置";
            // 
            // cmbCellMode
            // 
            this.cmbCellMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCellMode.FormattingEnabled = true;
            this.cmbCellMode.ItemHeight = 12;
            this.cmbCellMode.Location = new System.Drawing.Point(96, 93);
            this.cmbCellMode.Name = "cmbCellMode";
            this.cmbCellMode.Size = new System.Drawing.Size(100, 20);
            this.cmbCellMode.TabIndex = 43;
            // 
            // AutoLineConfigMes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(478, 554);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.grpInformationConfig);
            this.Controls.Add(this.pnlMES);
            this.Controls.Add(this.grpError);
            this.Controls.Add(this.groupPanelTrayCode);
            this.Controls.Add(this.grpSOC);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoLineConfigMes";
            this.Text = "AutoLineConfigMes";
            this.groupPanelTrayCode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTrayCode)).EndInit();
            this.pnlMES.ResumeLayout(false);
            this.pnlMES.PerformLayout();
            this.grpError.ResumeLayout(false);
            this.grpError.PerformLayout();
            this.grpSOC.ResumeLayout(false);
            this.grpSOC.PerformLayout();
            this.grpInformationConfig.ResumeLayout(false);
            this.grpInformationConfig.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelTrayCode;
        private CommonCtrl.DataGridViewNF dataGridViewTrayCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTrayCodeFixID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTrayCode;
        private CommonCtrl.PanelExBorder pnlMES;
        private System.Windows.Forms.Label lblMesURL;
        private CommonCtrl.LimitTextBox TextMesURL;
        private System.Windows.Forms.Label lblMesLogPath;
        private CommonCtrl.LimitTextBox TextMesLogPath;
        private DevComponents.DotNetBar.Controls.GroupPanel grpError;
        private CommonCtrl.LimitTextBox lmtxtMesRetryTimes;
        private System.Windows.Forms.Label lblMesRetryTimes_2;
        private System.Windows.Forms.Label lblMesRetryTimes_1;
        private DevComponents.DotNetBar.Controls.GroupPanel grpSOC;
        private System.Windows.Forms.TextBox textResource3;
        private System.Windows.Forms.TextBox textResource2;
        private System.Windows.Forms.TextBox textResource1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblDcGroup;
        private CommonCtrl.LimitTextBox TextDcGroup;
        private System.Windows.Forms.Label lblDcGroup2;
        private CommonCtrl.LimitTextBox TextDcGroup2;
        private CommonCtrl.LimitTextBox TextDcGroupVers;
        private System.Windows.Forms.Label lblMesOperation;
        private System.Windows.Forms.Label lblDcGroupVers;
        private System.Windows.Forms.Label lblMesOperation2;
        private CommonCtrl.LimitTextBox TextMesTimeOut;
        private CommonCtrl.LimitTextBox TextMesOperation;
        private System.Windows.Forms.Label lblMesTimeOut;
        private CommonCtrl.LimitTextBox TextMesOperation2;
        private CommonCtrl.LimitTextBox TextMesSite;
        private CommonCtrl.LimitTextBox TextUser2;
        private CommonCtrl.LimitTextBox TextUser;
        private System.Windows.Forms.Label lblMesUser;
        private System.Windows.Forms.Label lblMesOperVersion;
        private CommonCtrl.LimitTextBox TextActivityID;
        private System.Windows.Forms.Label lblMesPasswd;
        private System.Windows.Forms.Label lblActivityID;
        private CommonCtrl.LimitTextBox TextMesUserName;
        private CommonCtrl.LimitTextBox TextMesOperVersion;
        private CommonCtrl.LimitTextBox TextMesPasswd;
        private System.Windows.Forms.Label lblCellMode;
        private System.Windows.Forms.Label lblMesResource;
        private CommonCtrl.LimitTextBox TextMesResource;
        private System.Windows.Forms.Label lblMesSite;
        private System.Windows.Forms.Label lblMesUser2;
        private System.Windows.Forms.Label lblMesUserName;
        private System.Windows.Forms.Button btnXChooseParam;
        private CommonCtrl.LimitTextBox txtFailedNC;
        private System.Windows.Forms.Label lblFailedNC;
        private System.Windows.Forms.Label lblOverStationMode;
        private System.Windows.Forms.ComboBox cmbOverStationMode;
        private DevComponents.DotNetBar.Controls.GroupPanel grpInformationConfig;
        private System.Windows.Forms.ComboBox cmbCellMode;
        private System.Windows.Forms.ComboBox cmbUrlInputMode;
        private System.Windows.Forms.Label lblUrlInputMode;
    }
}
