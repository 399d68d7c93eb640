namespace BTS
{
    partial class ViewLog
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewLog));
            this.superTabControl1 = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.ProgressSelectQuery = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.checkBoxOnTime = new System.Windows.Forms.CheckBox();
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.btnExportLog = new System.Windows.Forms.Button();
            this.comboBoxLogRank = new System.Windows.Forms.ComboBox();
            this.lblLogRank = new DevComponents.DotNetBar.LabelX();
            this.txtUnitID = new CommonCtrl.LimitTextBox();
            this.lblUnitID = new DevComponents.DotNetBar.LabelX();
            this.comboBoxDevType = new System.Windows.Forms.ComboBox();
            this.lblDevType = new DevComponents.DotNetBar.LabelX();
            this.btnSelect = new System.Windows.Forms.Button();
            this.txtChlID = new CommonCtrl.LimitTextBox();
            this.lblChlID = new DevComponents.DotNetBar.LabelX();
            this.txtDevID = new CommonCtrl.LimitTextBox();
            this.lblDevID = new DevComponents.DotNetBar.LabelX();
            this.listViewDev = new System.Windows.Forms.ListView();
            this.index = new System.Windows.Forms.ColumnHeader();
            this.dev_id = new System.Windows.Forms.ColumnHeader();
            this.unit_id = new System.Windows.Forms.ColumnHeader();
            this.chl_id = new System.Windows.Forms.ColumnHeader();
            this.test_atime = new System.Windows.Forms.ColumnHeader();
            this.BarCode = new System.Windows.Forms.ColumnHeader();
            this.colLogCode = new System.Windows.Forms.ColumnHeader();
            this.log = new System.Windows.Forms.ColumnHeader();
            this.superTabItemDev = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.btnExportPrt = new System.Windows.Forms.Button();
            this.btnSaveLog = new System.Windows.Forms.Button();
            this.btnShowLogWeek = new Steps.ButtonSub();
            this.btnSubShowLogWeek = new DevComponents.DotNetBar.ButtonItem();
            this.btnSubShowLogMonth = new DevComponents.DotNetBar.ButtonItem();
            this.btnSubShowLogRange = new DevComponents.DotNetBar.ButtonItem();
            this.listViewLocal = new System.Windows.Forms.ListView();
            this.localColIndex = new System.Windows.Forms.ColumnHeader();
            this.localColTime = new System.Windows.Forms.ColumnHeader();
            this.localColUser = new System.Windows.Forms.ColumnHeader();
            this.localColLog = new System.Windows.Forms.ColumnHeader();
            this.superTabItemLocal = new DevComponents.DotNetBar.SuperTabItem();
            this.lever = new System.Windows.Forms.ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).BeginInit();
            this.superTabControl1.SuspendLayout();
            this.superTabControlPanel2.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // superTabControl1
            // 
            this.superTabControl1.ControlBox.CanCustomize = false;
            this.superTabControl1.ControlBox.CloseBox.CanCustomize = false;
            this.superTabControl1.ControlBox.CloseBox.Name = "";
            this.superTabControl1.ControlBox.MenuBox.CanCustomize = false;
            this.superTabControl1.ControlBox.MenuBox.Name = "";
            this.superTabControl1.ControlBox.Name = "";
            this.superTabControl1.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControl1.ControlBox.MenuBox,
            this.superTabControl1.ControlBox.CloseBox});
            this.superTabControl1.ControlBox.Visible = false;
            this.superTabControl1.Controls.Add(this.superTabControlPanel2);
            this.superTabControl1.Controls.Add(this.superTabControlPanel1);
            this.superTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControl1.Location = new System.Drawing.Point(0, 0);
            this.superTabControl1.Name = "superTabControl1";
            this.superTabControl1.ReorderTabsEnabled = true;
            this.superTabControl1.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.superTabControl1.SelectedTabIndex = 1;
            this.superTabControl1.Size = new System.Drawing.Size(807, 447);
            this.superTabControl1.TabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.superTabControl1.TabIndex = 0;
            this.superTabControl1.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabItemLocal,
            this.superTabItemDev});
            this.superTabControl1.Text = "superTabControl1";
            // 
            // superTabControlPanel2
            // 
            this.superTabControlPanel2.Controls.Add(this.ProgressSelectQuery);
            this.superTabControlPanel2.Controls.Add(this.panelEx1);
            this.superTabControlPanel2.Controls.Add(this.listViewDev);
            this.superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel2.Location = new System.Drawing.Point(0, 28);
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.Size = new System.Drawing.Size(807, 419);
            this.superTabControlPanel2.TabIndex = 2;
            this.superTabControlPanel2.TabItem = this.superTabItemDev;
            // 
            // ProgressSelectQuery
            // 
            this.ProgressSelectQuery.AllowDrop = true;
            this.ProgressSelectQuery.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ProgressSelectQuery.BackColor = System.Drawing.Color.Transparent;
            this.ProgressSelectQuery.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ProgressSelectQuery.Location = new System.Drawing.Point(326, 117);
            this.ProgressSelectQuery.Name = "ProgressSelectQuery";
            this.ProgressSelectQuery.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
            this.ProgressSelectQuery.ProgressColor = System.Drawing.Color.LawnGreen;
            this.ProgressSelectQuery.Size = new System.Drawing.Size(87, 87);
            this.ProgressSelectQuery.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.ProgressSelectQuery.TabIndex = 61;
            this.ProgressSelectQuery.Visible = false;
            // 
            // panelEx1
            // 
            this.panelEx1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.checkBoxOnTime);
            this.panelEx1.Controls.Add(this.lblFrom);
            this.panelEx1.Controls.Add(this.lblTo);
            this.panelEx1.Controls.Add(this.dateTimePickerTo);
            this.panelEx1.Controls.Add(this.dateTimePickerFrom);
            this.panelEx1.Controls.Add(this.btnExportLog);
            this.panelEx1.Controls.Add(this.comboBoxLogRank);
            this.panelEx1.Controls.Add(this.lblLogRank);
            this.panelEx1.Controls.Add(this.txtUnitID);
            this.panelEx1.Controls.Add(this.lblUnitID);
            this.panelEx1.Controls.Add(this.comboBoxDevType);
            this.panelEx1.Controls.Add(this.lblDevType);
            this.panelEx1.Controls.Add(this.btnSelect);
            this.panelEx1.Controls.Add(this.txtChlID);
            this.panelEx1.Controls.Add(this.lblChlID);
            this.panelEx1.Controls.Add(this.txtDevID);
            this.panelEx1.Controls.Add(this.lblDevID);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Location = new System.Drawing.Point(0, 348);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(807, 71);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelEx1.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 33;
            // 
            // checkBoxOnTime
            // 
            this.checkBoxOnTime.AutoSize = true;
            this.checkBoxOnTime.Location = new System.Drawing.Point(362, 16);
            this.checkBoxOnTime.Name = "checkBoxOnTime";
            this.checkBoxOnTime.Size = new System.Drawing.Size(96, 16);
            this.checkBoxOnTime.TabIndex = 44;
            this.checkBoxOnTime.Text = "设备实时日志";
            this.checkBoxOnTime.UseVisualStyleBackColor = true;
            this.checkBoxOnTime.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(511, 14);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(17, 12);
            this.lblFrom.TabIndex = 43;
            this.lblFrom.Text = "从";
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(511, 44);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(17, 12);
            this.lblTo.TabIndex = 42;
            this.lblTo.Text = "至";
            // 
            // dateTimePickerTo
            // 
            this.dateTimePickerTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePickerTo.CustomFormat = "yyyy-MM-dd HH";
            this.dateTimePickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTo.Location = new System.Drawing.Point(541, 40);
            this.dateTimePickerTo.Name = "dateTimePickerTo";
            this.dateTimePickerTo.Size = new System.Drawing.Size(122, 21);
            this.dateTimePickerTo.TabIndex = 41;
            // 
            // dateTimePickerFrom
            // 
            this.dateTimePickerFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePickerFrom.CustomFormat = "yyyy-MM-dd HH";
            this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerFrom.Location = new System.Drawing.Point(541, 9);
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            this.dateTimePickerFrom.Size = new System.Drawing.Size(122, 21);
            this.dateTimePickerFrom.TabIndex = 40;
            this.dateTimePickerFrom.Value = new System.DateTime(2020, 8, 8, 14, 53, 28, 971);
            // 
            // btnExportLog
            // 
            this.btnExportLog.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExportLog.Location = new System.Drawing.Point(708, 40);
            this.btnExportLog.Name = "btnExportLog";
            this.btnExportLog.Size = new System.Drawing.Size(75, 23);
            this.btnExportLog.TabIndex = 39;
            this.btnExportLog.Text = "导出";
            this.btnExportLog.Click += new System.EventHandler(this.btnExportLog_Click);
            // 
            // comboBoxLogRank
            // 
            this.comboBoxLogRank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLogRank.FormattingEnabled = true;
            this.comboBoxLogRank.ItemHeight = 12;
            this.comboBoxLogRank.Location = new System.Drawing.Point(105, 40);
            this.comboBoxLogRank.Name = "comboBoxLogRank";
            this.comboBoxLogRank.Size = new System.Drawing.Size(78, 20);
            this.comboBoxLogRank.TabIndex = 38;
            // 
            // lblLogRank
            // 
            this.lblLogRank.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLogRank.Location = new System.Drawing.Point(35, 39);
            this.lblLogRank.Name = "lblLogRank";
            this.lblLogRank.Size = new System.Drawing.Size(72, 23);
            this.lblLogRank.TabIndex = 37;
            this.lblLogRank.Text = "日志等级:";
            // 
            // txtUnitID
            // 
            this.txtUnitID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtUnitID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUnitID.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtUnitID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtUnitID.Location = new System.Drawing.Point(273, 40);
            this.txtUnitID.MaxLength = 2;
            this.txtUnitID.Name = "txtUnitID";
            this.txtUnitID.Size = new System.Drawing.Size(56, 23);
            this.txtUnitID.TabIndex = 36;
            this.txtUnitID.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtUnitID.TextEncode")));
            this.txtUnitID.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            // 
            // lblUnitID
            // 
            this.lblUnitID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUnitID.Location = new System.Drawing.Point(217, 41);
            this.lblUnitID.Name = "lblUnitID";
            this.lblUnitID.Size = new System.Drawing.Size(63, 23);
            this.lblUnitID.TabIndex = 35;
            this.lblUnitID.Text = "单元号:";
            // 
            // comboBoxDevType
            // 
            this.comboBoxDevType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDevType.FormattingEnabled = true;
            this.comboBoxDevType.ItemHeight = 12;
            this.comboBoxDevType.Location = new System.Drawing.Point(105, 12);
            this.comboBoxDevType.Name = "comboBoxDevType";
            this.comboBoxDevType.Size = new System.Drawing.Size(78, 20);
            this.comboBoxDevType.TabIndex = 34;
            this.comboBoxDevType.SelectedIndexChanged += new System.EventHandler(this.comboBoxDevType_SelectedIndexChanged);
            // 
            // lblDevType
            // 
            this.lblDevType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDevType.Location = new System.Drawing.Point(35, 13);
            this.lblDevType.Name = "lblDevType";
            this.lblDevType.Size = new System.Drawing.Size(72, 23);
            this.lblDevType.TabIndex = 33;
            this.lblDevType.Text = "设备类型:";
            // 
            // btnSelect
            // 
            this.btnSelect.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelect.Location = new System.Drawing.Point(708, 9);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(76, 23);
            this.btnSelect.TabIndex = 3;
            this.btnSelect.Text = "查询";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // txtChlID
            // 
            this.txtChlID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtChlID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtChlID.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtChlID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtChlID.Location = new System.Drawing.Point(415, 40);
            this.txtChlID.MaxLength = 2;
            this.txtChlID.Name = "txtChlID";
            this.txtChlID.Size = new System.Drawing.Size(55, 23);
            this.txtChlID.TabIndex = 32;
            this.txtChlID.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtChlID.TextEncode")));
            this.txtChlID.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            // 
            // lblChlID
            // 
            this.lblChlID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblChlID.Location = new System.Drawing.Point(361, 41);
            this.lblChlID.Name = "lblChlID";
            this.lblChlID.Size = new System.Drawing.Size(63, 23);
            this.lblChlID.TabIndex = 31;
            this.lblChlID.Text = "通道号:";
            // 
            // txtDevID
            // 
            this.txtDevID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDevID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDevID.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDevID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDevID.Location = new System.Drawing.Point(273, 14);
            this.txtDevID.MaxLength = 4;
            this.txtDevID.Name = "txtDevID";
            this.txtDevID.Size = new System.Drawing.Size(56, 23);
            this.txtDevID.TabIndex = 30;
            this.txtDevID.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDevID.TextEncode")));
            this.txtDevID.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            // 
            // lblDevID
            // 
            this.lblDevID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDevID.Location = new System.Drawing.Point(217, 15);
            this.lblDevID.Name = "lblDevID";
            this.lblDevID.Size = new System.Drawing.Size(60, 23);
            this.lblDevID.TabIndex = 28;
            this.lblDevID.Text = "设备号:";
            // 
            // listViewDev
            // 
            this.listViewDev.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewDev.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.index,
            this.dev_id,
            this.unit_id,
            this.chl_id,
            this.test_atime,
            this.BarCode,
            this.colLogCode,
            this.lever,
            this.log});
            this.listViewDev.FullRowSelect = true;
            this.listViewDev.GridLines = true;
            this.listViewDev.HideSelection = false;
            this.listViewDev.Location = new System.Drawing.Point(0, 0);
            this.listViewDev.Name = "listViewDev";
            this.listViewDev.Size = new System.Drawing.Size(807, 348);
            this.listViewDev.TabIndex = 0;
            this.listViewDev.UseCompatibleStateImageBehavior = false;
            this.listViewDev.View = System.Windows.Forms.View.Details;
            this.listViewDev.VirtualMode = true;
            this.listViewDev.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listViewDev_RetrieveVirtualItem);
            // 
            // index
            // 
            this.index.Text = "序号";
            // 
            // dev_id
            // 
            this.dev_id.Text = "设备号";
            this.dev_id.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // unit_id
            // 
            this.unit_id.Text = "单元号";
            this.unit_id.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chl_id
            // 
            this.chl_id.Text = "通道号";
            this.chl_id.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // test_atime
            // 
            this.test_atime.Text = "时间";
            this.test_atime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.test_atime.Width = 130;
            // 
            // BarCode
            // 
            this.BarCode.Text = "条码";
            this.BarCode.Width = 100;
            // 
            // colLogCode
            // 
            this.colLogCode.Text = "日志码";
            this.colLogCode.Width = 80;
            // 
            // log
            // 
            this.log.Text = "事件";
            this.log.Width = 230;
            // 
            // superTabItemDev
            // 
            this.superTabItemDev.AttachedControl = this.superTabControlPanel2;
            this.superTabItemDev.CanCustomize = false;
            this.superTabItemDev.GlobalItem = false;
            this.superTabItemDev.Name = "superTabItemDev";
            this.superTabItemDev.Text = "设备日志";
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.Controls.Add(this.panelEx2);
            this.superTabControlPanel1.Controls.Add(this.listViewLocal);
            this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel1.Location = new System.Drawing.Point(0, 28);
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.Size = new System.Drawing.Size(807, 419);
            this.superTabControlPanel1.TabIndex = 1;
            this.superTabControlPanel1.TabItem = this.superTabItemLocal;
            // 
            // panelEx2
            // 
            this.panelEx2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.btnExportPrt);
            this.panelEx2.Controls.Add(this.btnSaveLog);
            this.panelEx2.Controls.Add(this.btnShowLogWeek);
            this.panelEx2.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx2.Location = new System.Drawing.Point(0, 363);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(807, 56);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelEx2.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 2;
            // 
            // btnExportPrt
            // 
            this.btnExportPrt.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExportPrt.Location = new System.Drawing.Point(307, 17);
            this.btnExportPrt.Name = "btnExportPrt";
            this.btnExportPrt.Size = new System.Drawing.Size(135, 23);
            this.btnExportPrt.TabIndex = 26;
            this.btnExportPrt.Text = "导出高级保护参数变更";
            this.btnExportPrt.Click += new System.EventHandler(this.btnExportPrt_Click);
            // 
            // btnSaveLog
            // 
            this.btnSaveLog.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSaveLog.Location = new System.Drawing.Point(482, 17);
            this.btnSaveLog.Name = "btnSaveLog";
            this.btnSaveLog.Size = new System.Drawing.Size(75, 23);
            this.btnSaveLog.TabIndex = 25;
            this.btnSaveLog.Text = "导出";
            this.btnSaveLog.Click += new System.EventHandler(this.btnSaveLog_Click);
            // 
            // btnShowLogWeek
            // 
            this.btnShowLogWeek.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnShowLogWeek.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnShowLogWeek.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnShowLogWeek.Location = new System.Drawing.Point(598, 17);
            this.btnShowLogWeek.Name = "btnShowLogWeek";
            this.btnShowLogWeek.Size = new System.Drawing.Size(166, 23);
            this.btnShowLogWeek.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnShowLogWeek.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnSubShowLogWeek,
            this.btnSubShowLogMonth,
            this.btnSubShowLogRange});
            this.btnShowLogWeek.TabIndex = 1;
            this.btnShowLogWeek.Text = "显示一周内日志";
            this.btnShowLogWeek.Click += new System.EventHandler(this.btnShowLogWeek_Click);
            // 
            // btnSubShowLogWeek
            // 
            this.btnSubShowLogWeek.CanCustomize = false;
            this.btnSubShowLogWeek.Name = "btnSubShowLogWeek";
            this.btnSubShowLogWeek.Text = "显示一周内日志";
            this.btnSubShowLogWeek.Click += new System.EventHandler(this.btnSubShowLogWeek_Click);
            // 
            // btnSubShowLogMonth
            // 
            this.btnSubShowLogMonth.CanCustomize = false;
            this.btnSubShowLogMonth.Name = "btnSubShowLogMonth";
            this.btnSubShowLogMonth.Text = "显示一个月内日志";
            this.btnSubShowLogMonth.Click += new System.EventHandler(this.btnSubShowLogMonth_Click);
            // 
            // btnSubShowLogRange
            // 
            this.btnSubShowLogRange.CanCustomize = false;
            this.btnSubShowLogRange.Name = "btnSubShowLogRange";
            this.btnSubShowLogRange.Text = "显示范围...";
            this.btnSubShowLogRange.Click += new System.EventHandler(this.btnSubShowLogRange_Click);
            // 
            // listViewLocal
            // 
            this.listViewLocal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewLocal.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.localColIndex,
            this.localColTime,
            this.localColUser,
            this.localColLog});
            this.listViewLocal.FullRowSelect = true;
            this.listViewLocal.GridLines = true;
            this.listViewLocal.HideSelection = false;
            this.listViewLocal.Location = new System.Drawing.Point(0, 0);
            this.listViewLocal.Name = "listViewLocal";
            this.listViewLocal.Size = new System.Drawing.Size(807, 364);
            this.listViewLocal.TabIndex = 0;
            this.listViewLocal.UseCompatibleStateImageBehavior = false;
            this.listViewLocal.View = System.Windows.Forms.View.Details;
            this.listViewLocal.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewLocal_MouseDoubleClick);
            // 
            // localColIndex
            // 
            this.localColIndex.Text = "序号";
            // 
            // localColTime
            // 
            this.localColTime.Text = "时间";
            this.localColTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.localColTime.Width = 130;
            // 
            // localColUser
            // 
            this.localColUser.Text = "测试员";
            this.localColUser.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.localColUser.Width = 120;
            // 
            // localColLog
            // 
            this.localColLog.Text = "事件";
            this.localColLog.Width = 480;
            // 
            // superTabItemLocal
            // 
            this.superTabItemLocal.AttachedControl = this.superTabControlPanel1;
            this.superTabItemLocal.CanCustomize = false;
            this.superTabItemLocal.GlobalItem = false;
            this.superTabItemLocal.Name = "superTabItemLocal";
            this.superTabItemLocal.Text = "本地日志";
            // 
            // lever
            // 
            this.lever.Text = "等级";
            // 
            // ViewLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(807, 447);
            this.Controls.Add(this.superTabControl1);
            this.MinimizeBox = false;
            this.Name = "ViewLog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "日志";
            this.Load += new System.EventHandler(this.ShowLog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).EndInit();
            this.superTabControl1.ResumeLayout(false);
            this.superTabControlPanel2.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.superTabControlPanel1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.SuperTabControl superTabControl1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.SuperTabItem superTabItemLocal;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private DevComponents.DotNetBar.SuperTabItem superTabItemDev;
        private System.Windows.Forms.ListView listViewLocal;
        private System.Windows.Forms.ColumnHeader localColIndex;
        private System.Windows.Forms.ColumnHeader localColTime;
        private System.Windows.Forms.ListView listViewDev;
        private System.Windows.Forms.ColumnHeader localColLog;
        private Steps.ButtonSub btnShowLogWeek;
        private DevComponents.DotNetBar.ButtonItem btnSubShowLogWeek;
        private DevComponents.DotNetBar.ButtonItem btnSubShowLogMonth;
        private DevComponents.DotNetBar.ButtonItem btnSubShowLogRange;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private System.Windows.Forms.Button btnSelect;
        private CommonCtrl.LimitTextBox txtChlID;
        private DevComponents.DotNetBar.LabelX lblChlID;
        private CommonCtrl.LimitTextBox txtDevID;
        private DevComponents.DotNetBar.LabelX lblDevID;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private System.Windows.Forms.ColumnHeader index;
        private System.Windows.Forms.ColumnHeader dev_id;
        private System.Windows.Forms.ColumnHeader chl_id;
        private System.Windows.Forms.ColumnHeader test_atime;
        private System.Windows.Forms.ColumnHeader log;
        private System.Windows.Forms.ColumnHeader unit_id;
        private System.Windows.Forms.ComboBox comboBoxDevType;
        private DevComponents.DotNetBar.LabelX lblDevType;
        private CommonCtrl.LimitTextBox txtUnitID;
        private DevComponents.DotNetBar.LabelX lblUnitID;
        private System.Windows.Forms.ColumnHeader localColUser;
        private System.Windows.Forms.Button btnSaveLog;
        private System.Windows.Forms.ComboBox comboBoxLogRank;
        private DevComponents.DotNetBar.LabelX lblLogRank;
        private System.Windows.Forms.Button btnExportLog;
        private System.Windows.Forms.ColumnHeader BarCode;
        private System.Windows.Forms.DateTimePicker dateTimePickerFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dateTimePickerTo;
        private System.Windows.Forms.Label lblFrom;
        private DevComponents.DotNetBar.Controls.CircularProgress ProgressSelectQuery;
        private System.Windows.Forms.CheckBox checkBoxOnTime;
        private System.Windows.Forms.ColumnHeader colLogCode;
        private System.Windows.Forms.Button btnExportPrt;
        private System.Windows.Forms.ColumnHeader lever;
    }
}
