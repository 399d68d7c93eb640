namespace BTS.RigthMenuView {

    partial class BarcodeAndProtectCount {

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarcodeAndProtectCount));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.BarcodeCount = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblChlID = new DevComponents.DotNetBar.LabelX();
            this.lblFrom = new System.Windows.Forms.Label();
            this.comboBoxDevType = new System.Windows.Forms.ComboBox();
            this.txtDevID = new CommonCtrl.LimitTextBox();
            this.lblUnitID = new DevComponents.DotNetBar.LabelX();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblDevType = new DevComponents.DotNetBar.LabelX();
            this.lblDevID = new DevComponents.DotNetBar.LabelX();
            this.txtUnitID = new CommonCtrl.LimitTextBox();
            this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnExportLog = new System.Windows.Forms.Button();
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.txtChlID = new CommonCtrl.LimitTextBox();
            this.ProgressSelectQuery = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.listViewBarCodeCount = new System.Windows.Forms.ListView();
            this.localColIndex = new System.Windows.Forms.ColumnHeader();
            this.localColDevID = new System.Windows.Forms.ColumnHeader();
            this.localColUnint = new System.Windows.Forms.ColumnHeader();
            this.localColChlID = new System.Windows.Forms.ColumnHeader();
            this.localColBarcode = new System.Windows.Forms.ColumnHeader();
            this.localColTime = new System.Windows.Forms.ColumnHeader();
            this.ProtectCount = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dateTimePickerToPrt = new System.Windows.Forms.DateTimePicker();
            this.lblFromPrt = new System.Windows.Forms.Label();
            this.lblDevTypePrt = new DevComponents.DotNetBar.LabelX();
            this.lblChlIDPrt = new DevComponents.DotNetBar.LabelX();
            this.comboBoxDevTypePrt = new System.Windows.Forms.ComboBox();
            this.lblToPrt = new System.Windows.Forms.Label();
            this.btnFindPrt = new System.Windows.Forms.Button();
            this.txtDevIDPrt = new CommonCtrl.LimitTextBox();
            this.lblUnitIDPrt = new DevComponents.DotNetBar.LabelX();
            this.lblDevIDPrt = new DevComponents.DotNetBar.LabelX();
            this.txtChlIDPrt = new CommonCtrl.LimitTextBox();
            this.btnExportPrt = new System.Windows.Forms.Button();
            this.dateTimePickerFromPrt = new System.Windows.Forms.DateTimePicker();
            this.txtUnitIDPrt = new CommonCtrl.LimitTextBox();
            this.ProgressSelectQueryPrt = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.listViewProctCount = new System.Windows.Forms.ListView();
            this.localColPrtIndex = new System.Windows.Forms.ColumnHeader();
            this.localColPrtDevID = new System.Windows.Forms.ColumnHeader();
            this.localColPrtUnint = new System.Windows.Forms.ColumnHeader();
            this.localColPrtChlID = new System.Windows.Forms.ColumnHeader();
            this.localColPrtTime = new System.Windows.Forms.ColumnHeader();
            this.localColPrtEvent = new System.Windows.Forms.ColumnHeader();
            this.localColPrtCount = new System.Windows.Forms.ColumnHeader();
            this.tabControl1.SuspendLayout();
            this.BarcodeCount.SuspendLayout();
            this.panel1.SuspendLayout();
            this.ProtectCount.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.BarcodeCount);
            this.tabControl1.Controls.Add(this.ProtectCount);
            this.tabControl1.Location = new System.Drawing.Point(2, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(818, 432);
            this.tabControl1.TabIndex = 0;
            // 
            // BarcodeCount
            // 
            this.BarcodeCount.BackColor = System.Drawing.SystemColors.Control;
            this.BarcodeCount.Controls.Add(this.panel1);
            this.BarcodeCount.Controls.Add(this.ProgressSelectQuery);
            this.BarcodeCount.Controls.Add(this.listViewBarCodeCount);
            this.BarcodeCount.Location = new System.Drawing.Point(4, 22);
            this.BarcodeCount.Name = "BarcodeCount";
            this.BarcodeCount.Padding = new System.Windows.Forms.Padding(3);
            this.BarcodeCount.Size = new System.Drawing.Size(810, 406);
            this.BarcodeCount.TabIndex = 0;
            this.BarcodeCount.Text = "条码统计";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.lblChlID);
            this.panel1.Controls.Add(this.lblFrom);
            this.panel1.Controls.Add(this.comboBoxDevType);
            this.panel1.Controls.Add(this.txtDevID);
            this.panel1.Controls.Add(this.lblUnitID);
            this.panel1.Controls.Add(this.lblTo);
            this.panel1.Controls.Add(this.lblDevType);
            this.panel1.Controls.Add(this.lblDevID);
            this.panel1.Controls.Add(this.txtUnitID);
            this.panel1.Controls.Add(this.dateTimePickerTo);
            this.panel1.Controls.Add(this.btnSelect);
            this.panel1.Controls.Add(this.btnExportLog);
            this.panel1.Controls.Add(this.dateTimePickerFrom);
            this.panel1.Controls.Add(this.txtChlID);
            this.panel1.Location = new System.Drawing.Point(6, 330);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(801, 70);
            this.panel1.TabIndex = 63;
            // 
            // lblChlID
            // 
            this.lblChlID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblChlID.Location = new System.Drawing.Point(337, 44);
            this.lblChlID.Name = "lblChlID";
            this.lblChlID.Size = new System.Drawing.Size(63, 23);
            this.lblChlID.TabIndex = 48;
            this.lblChlID.Text = "通道号:";
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(487, 20);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(17, 12);
            this.lblFrom.TabIndex = 60;
            this.lblFrom.Text = "从";
            // 
            // comboBoxDevType
            // 
            this.comboBoxDevType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDevType.FormattingEnabled = true;
            this.comboBoxDevType.ItemHeight = 12;
            this.comboBoxDevType.Location = new System.Drawing.Point(81, 20);
            this.comboBoxDevType.Name = "comboBoxDevType";
            this.comboBoxDevType.Size = new System.Drawing.Size(78, 20);
            this.comboBoxDevType.TabIndex = 51;
            // 
            // txtDevID
            // 
            this.txtDevID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDevID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDevID.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDevID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDevID.Location = new System.Drawing.Point(256, 17);
            this.txtDevID.MaxLength = 4;
            this.txtDevID.Name = "txtDevID";
            this.txtDevID.Size = new System.Drawing.Size(56, 23);
            this.txtDevID.TabIndex = 47;
            this.txtDevID.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDevID.TextEncode")));
            this.txtDevID.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            // 
            // lblUnitID
            // 
            this.lblUnitID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUnitID.Location = new System.Drawing.Point(193, 44);
            this.lblUnitID.Name = "lblUnitID";
            this.lblUnitID.Size = new System.Drawing.Size(63, 23);
            this.lblUnitID.TabIndex = 52;
            this.lblUnitID.Text = "单元号:";
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(487, 50);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(17, 12);
            this.lblTo.TabIndex = 59;
            this.lblTo.Text = "至";
            // 
            // lblDevType
            // 
            this.lblDevType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDevType.Location = new System.Drawing.Point(10, 20);
            this.lblDevType.Name = "lblDevType";
            this.lblDevType.Size = new System.Drawing.Size(72, 23);
            this.lblDevType.TabIndex = 50;
            this.lblDevType.Text = "设备类型:";
            // 
            // lblDevID
            // 
            this.lblDevID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDevID.Location = new System.Drawing.Point(193, 18);
            this.lblDevID.Name = "lblDevID";
            this.lblDevID.Size = new System.Drawing.Size(60, 23);
            this.lblDevID.TabIndex = 46;
            this.lblDevID.Text = "设备号:";
            // 
            // txtUnitID
            // 
            this.txtUnitID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtUnitID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUnitID.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtUnitID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtUnitID.Location = new System.Drawing.Point(256, 43);
            this.txtUnitID.MaxLength = 2;
            this.txtUnitID.Name = "txtUnitID";
            this.txtUnitID.Size = new System.Drawing.Size(56, 23);
            this.txtUnitID.TabIndex = 53;
            this.txtUnitID.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtUnitID.TextEncode")));
            this.txtUnitID.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            // 
            // dateTimePickerTo
            // 
            this.dateTimePickerTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePickerTo.Location = new System.Drawing.Point(517, 46);
            this.dateTimePickerTo.Name = "dateTimePickerTo";
            this.dateTimePickerTo.Size = new System.Drawing.Size(122, 21);
            this.dateTimePickerTo.TabIndex = 58;
            // 
            // btnSelect
            // 
            this.btnSelect.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelect.Location = new System.Drawing.Point(684, 12);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(76, 23);
            this.btnSelect.TabIndex = 45;
            this.btnSelect.Text = "查询";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnExportLog
            // 
            this.btnExportLog.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExportLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExportLog.Location = new System.Drawing.Point(684, 43);
            this.btnExportLog.Name = "btnExportLog";
            this.btnExportLog.Size = new System.Drawing.Size(75, 23);
            this.btnExportLog.TabIndex = 56;
            this.btnExportLog.Text = "导出";
            this.btnExportLog.Click += new System.EventHandler(this.btnExportLog_Click);
            // 
            // dateTimePickerFrom
            // 
            this.dateTimePickerFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePickerFrom.Location = new System.Drawing.Point(517, 15);
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            this.dateTimePickerFrom.Size = new System.Drawing.Size(122, 21);
            this.dateTimePickerFrom.TabIndex = 57;
            this.dateTimePickerFrom.Value = new System.DateTime(2020, 8, 8, 14, 53, 28, 971);
            // 
            // txtChlID
            // 
            this.txtChlID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtChlID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtChlID.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtChlID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtChlID.Location = new System.Drawing.Point(405, 43);
            this.txtChlID.MaxLength = 2;
            this.txtChlID.Name = "txtChlID";
            this.txtChlID.Size = new System.Drawing.Size(55, 23);
            this.txtChlID.TabIndex = 49;
            this.txtChlID.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtChlID.TextEncode")));
            this.txtChlID.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            // 
            // ProgressSelectQuery
            // 
            this.ProgressSelectQuery.AllowDrop = true;
            this.ProgressSelectQuery.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ProgressSelectQuery.BackColor = System.Drawing.Color.Transparent;
            this.ProgressSelectQuery.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ProgressSelectQuery.Location = new System.Drawing.Point(343, 103);
            this.ProgressSelectQuery.Name = "ProgressSelectQuery";
            this.ProgressSelectQuery.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
            this.ProgressSelectQuery.ProgressColor = System.Drawing.Color.LawnGreen;
            this.ProgressSelectQuery.Size = new System.Drawing.Size(87, 87);
            this.ProgressSelectQuery.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.ProgressSelectQuery.TabIndex = 62;
            this.ProgressSelectQuery.Visible = false;
            // 
            // listViewBarCodeCount
            // 
            this.listViewBarCodeCount.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewBarCodeCount.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.localColIndex,
            this.localColDevID,
            this.localColUnint,
            this.localColChlID,
            this.localColBarcode,
            this.localColTime});
            this.listViewBarCodeCount.FullRowSelect = true;
            this.listViewBarCodeCount.GridLines = true;
            this.listViewBarCodeCount.HideSelection = false;
            this.listViewBarCodeCount.Location = new System.Drawing.Point(2, 4);
            this.listViewBarCodeCount.Name = "listViewBarCodeCount";
            this.listViewBarCodeCount.Size = new System.Drawing.Size(807, 320);
            this.listViewBarCodeCount.TabIndex = 1;
            this.listViewBarCodeCount.UseCompatibleStateImageBehavior = false;
            this.listViewBarCodeCount.View = System.Windows.Forms.View.Details;
            this.listViewBarCodeCount.VirtualMode = true;
            this.listViewBarCodeCount.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listViewBarCodeCount_RetrieveVirtualItem);
            // 
            // localColIndex
            // 
            this.localColIndex.Text = "序号";
            // 
            // localColDevID
            // 
            this.localColDevID.Text = "设备号";
            this.localColDevID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.localColDevID.Width = 130;
            // 
            // localColUnint
            // 
            this.localColUnint.Text = "单元号";
            this.localColUnint.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.localColUnint.Width = 120;
            // 
            // localColChlID
            // 
            this.localColChlID.Text = "通道号";
            this.localColChlID.Width = 120;
            // 
            // localColBarcode
            // 
            this.localColBarcode.Text = "电芯条码";
            this.localColBarcode.Width = 120;
            // 
            // localColTime
            // 
            this.localColTime.Text = "时间";
            this.localColTime.Width = 140;
            // 
            // ProtectCount
            // 
            this.ProtectCount.BackColor = System.Drawing.SystemColors.Control;
            this.ProtectCount.Controls.Add(this.panel2);
            this.ProtectCount.Controls.Add(this.ProgressSelectQueryPrt);
            this.ProtectCount.Controls.Add(this.listViewProctCount);
            this.ProtectCount.Location = new System.Drawing.Point(4, 22);
            this.ProtectCount.Name = "ProtectCount";
            this.ProtectCount.Padding = new System.Windows.Forms.Padding(3);
            this.ProtectCount.Size = new System.Drawing.Size(810, 406);
            this.ProtectCount.TabIndex = 1;
            this.ProtectCount.Text = "保护统计";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.dateTimePickerToPrt);
            this.panel2.Controls.Add(this.lblFromPrt);
            this.panel2.Controls.Add(this.lblDevTypePrt);
            this.panel2.Controls.Add(this.lblChlIDPrt);
            this.panel2.Controls.Add(this.comboBoxDevTypePrt);
            this.panel2.Controls.Add(this.lblToPrt);
            this.panel2.Controls.Add(this.btnFindPrt);
            this.panel2.Controls.Add(this.txtDevIDPrt);
            this.panel2.Controls.Add(this.lblUnitIDPrt);
            this.panel2.Controls.Add(this.lblDevIDPrt);
            this.panel2.Controls.Add(this.txtChlIDPrt);
            this.panel2.Controls.Add(this.btnExportPrt);
            this.panel2.Controls.Add(this.dateTimePickerFromPrt);
            this.panel2.Controls.Add(this.txtUnitIDPrt);
            this.panel2.Location = new System.Drawing.Point(3, 329);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(801, 71);
            this.panel2.TabIndex = 76;
            // 
            // dateTimePickerToPrt
            // 
            this.dateTimePickerToPrt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePickerToPrt.Location = new System.Drawing.Point(525, 47);
            this.dateTimePickerToPrt.Name = "dateTimePickerToPrt";
            this.dateTimePickerToPrt.Size = new System.Drawing.Size(122, 21);
            this.dateTimePickerToPrt.TabIndex = 72;
            // 
            // lblFromPrt
            // 
            this.lblFromPrt.AutoSize = true;
            this.lblFromPrt.Location = new System.Drawing.Point(495, 21);
            this.lblFromPrt.Name = "lblFromPrt";
            this.lblFromPrt.Size = new System.Drawing.Size(17, 12);
            this.lblFromPrt.TabIndex = 74;
            this.lblFromPrt.Text = "从";
            // 
            // lblDevTypePrt
            // 
            this.lblDevTypePrt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDevTypePrt.Location = new System.Drawing.Point(15, 22);
            this.lblDevTypePrt.Name = "lblDevTypePrt";
            this.lblDevTypePrt.Size = new System.Drawing.Size(72, 23);
            this.lblDevTypePrt.TabIndex = 66;
            this.lblDevTypePrt.Text = "设备类型";
            // 
            // lblChlIDPrt
            // 
            this.lblChlIDPrt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblChlIDPrt.Location = new System.Drawing.Point(341, 45);
            this.lblChlIDPrt.Name = "lblChlIDPrt";
            this.lblChlIDPrt.Size = new System.Drawing.Size(63, 23);
            this.lblChlIDPrt.TabIndex = 64;
            this.lblChlIDPrt.Text = "通道号";
            // 
            // comboBoxDevTypePrt
            // 
            this.comboBoxDevTypePrt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDevTypePrt.FormattingEnabled = true;
            this.comboBoxDevTypePrt.ItemHeight = 12;
            this.comboBoxDevTypePrt.Location = new System.Drawing.Point(87, 22);
            this.comboBoxDevTypePrt.Name = "comboBoxDevTypePrt";
            this.comboBoxDevTypePrt.Size = new System.Drawing.Size(78, 20);
            this.comboBoxDevTypePrt.TabIndex = 67;
            // 
            // lblToPrt
            // 
            this.lblToPrt.AutoSize = true;
            this.lblToPrt.Location = new System.Drawing.Point(495, 51);
            this.lblToPrt.Name = "lblToPrt";
            this.lblToPrt.Size = new System.Drawing.Size(17, 12);
            this.lblToPrt.TabIndex = 73;
            this.lblToPrt.Text = "至";
            // 
            // btnFindPrt
            // 
            this.btnFindPrt.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFindPrt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFindPrt.Location = new System.Drawing.Point(688, 15);
            this.btnFindPrt.Name = "btnFindPrt";
            this.btnFindPrt.Size = new System.Drawing.Size(76, 23);
            this.btnFindPrt.TabIndex = 61;
            this.btnFindPrt.Text = "查询";
            this.btnFindPrt.Click += new System.EventHandler(this.btnFindPrt_Click);
            // 
            // txtDevIDPrt
            // 
            this.txtDevIDPrt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDevIDPrt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDevIDPrt.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDevIDPrt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDevIDPrt.Location = new System.Drawing.Point(260, 20);
            this.txtDevIDPrt.MaxLength = 4;
            this.txtDevIDPrt.Name = "txtDevIDPrt";
            this.txtDevIDPrt.Size = new System.Drawing.Size(56, 23);
            this.txtDevIDPrt.TabIndex = 63;
            this.txtDevIDPrt.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDevIDPrt.TextEncode")));
            this.txtDevIDPrt.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            // 
            // lblUnitIDPrt
            // 
            this.lblUnitIDPrt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUnitIDPrt.Location = new System.Drawing.Point(199, 46);
            this.lblUnitIDPrt.Name = "lblUnitIDPrt";
            this.lblUnitIDPrt.Size = new System.Drawing.Size(60, 23);
            this.lblUnitIDPrt.TabIndex = 68;
            this.lblUnitIDPrt.Text = "单元号";
            // 
            // lblDevIDPrt
            // 
            this.lblDevIDPrt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDevIDPrt.Location = new System.Drawing.Point(198, 20);
            this.lblDevIDPrt.Name = "lblDevIDPrt";
            this.lblDevIDPrt.Size = new System.Drawing.Size(60, 23);
            this.lblDevIDPrt.TabIndex = 62;
            this.lblDevIDPrt.Text = "设备号";
            // 
            // txtChlIDPrt
            // 
            this.txtChlIDPrt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtChlIDPrt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtChlIDPrt.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtChlIDPrt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtChlIDPrt.Location = new System.Drawing.Point(411, 44);
            this.txtChlIDPrt.MaxLength = 2;
            this.txtChlIDPrt.Name = "txtChlIDPrt";
            this.txtChlIDPrt.Size = new System.Drawing.Size(55, 23);
            this.txtChlIDPrt.TabIndex = 65;
            this.txtChlIDPrt.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtChlIDPrt.TextEncode")));
            this.txtChlIDPrt.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            // 
            // btnExportPrt
            // 
            this.btnExportPrt.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExportPrt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExportPrt.Location = new System.Drawing.Point(688, 44);
            this.btnExportPrt.Name = "btnExportPrt";
            this.btnExportPrt.Size = new System.Drawing.Size(75, 23);
            this.btnExportPrt.TabIndex = 70;
            this.btnExportPrt.Text = "导出";
            this.btnExportPrt.Click += new System.EventHandler(this.btnExportPrt_Click);
            // 
            // dateTimePickerFromPrt
            // 
            this.dateTimePickerFromPrt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePickerFromPrt.Location = new System.Drawing.Point(525, 16);
            this.dateTimePickerFromPrt.Name = "dateTimePickerFromPrt";
            this.dateTimePickerFromPrt.Size = new System.Drawing.Size(122, 21);
            this.dateTimePickerFromPrt.TabIndex = 71;
            this.dateTimePickerFromPrt.Value = new System.DateTime(2020, 8, 8, 14, 53, 28, 971);
            // 
            // txtUnitIDPrt
            // 
            this.txtUnitIDPrt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtUnitIDPrt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUnitIDPrt.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtUnitIDPrt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtUnitIDPrt.Location = new System.Drawing.Point(260, 45);
            this.txtUnitIDPrt.MaxLength = 2;
            this.txtUnitIDPrt.Name = "txtUnitIDPrt";
            this.txtUnitIDPrt.Size = new System.Drawing.Size(56, 23);
            this.txtUnitIDPrt.TabIndex = 69;
            this.txtUnitIDPrt.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtUnitIDPrt.TextEncode")));
            this.txtUnitIDPrt.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            // 
            // ProgressSelectQueryPrt
            // 
            this.ProgressSelectQueryPrt.AllowDrop = true;
            this.ProgressSelectQueryPrt.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ProgressSelectQueryPrt.BackColor = System.Drawing.Color.Transparent;
            this.ProgressSelectQueryPrt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ProgressSelectQueryPrt.Location = new System.Drawing.Point(345, 107);
            this.ProgressSelectQueryPrt.Name = "ProgressSelectQueryPrt";
            this.ProgressSelectQueryPrt.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
            this.ProgressSelectQueryPrt.ProgressColor = System.Drawing.Color.LawnGreen;
            this.ProgressSelectQueryPrt.Size = new System.Drawing.Size(87, 87);
            this.ProgressSelectQueryPrt.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.ProgressSelectQueryPrt.TabIndex = 75;
            this.ProgressSelectQueryPrt.Visible = false;
            // 
            // listViewProctCount
            // 
            this.listViewProctCount.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewProctCount.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.localColPrtIndex,
            this.localColPrtDevID,
            this.localColPrtUnint,
            this.localColPrtChlID,
            this.localColPrtTime,
            this.localColPrtEvent,
            this.localColPrtCount});
            this.listViewProctCount.FullRowSelect = true;
            this.listViewProctCount.GridLines = true;
            this.listViewProctCount.HideSelection = false;
            this.listViewProctCount.Location = new System.Drawing.Point(2, 5);
            this.listViewProctCount.Name = "listViewProctCount";
            this.listViewProctCount.Size = new System.Drawing.Size(807, 318);
            this.listViewProctCount.TabIndex = 2;
            this.listViewProctCount.UseCompatibleStateImageBehavior = false;
            this.listViewProctCount.View = System.Windows.Forms.View.Details;
            this.listViewProctCount.VirtualMode = true;
            this.listViewProctCount.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listViewProctCount_RetrieveVirtualItem);
            // 
            // localColPrtIndex
            // 
            this.localColPrtIndex.Text = "序号";
            // 
            // localColPrtDevID
            // 
            this.localColPrtDevID.Text = "设备号";
            this.localColPrtDevID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.localColPrtDevID.Width = 130;
            // 
            // localColPrtUnint
            // 
            this.localColPrtUnint.Text = "单元号";
            this.localColPrtUnint.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.localColPrtUnint.Width = 120;
            // 
            // localColPrtChlID
            // 
            this.localColPrtChlID.Text = "通道号";
            this.localColPrtChlID.Width = 120;
            // 
            // localColPrtTime
            // 
            this.localColPrtTime.Text = "时间";
            this.localColPrtTime.Width = 140;
            // 
            // localColPrtEvent
            // 
            this.localColPrtEvent.Text = "事件";
            this.localColPrtEvent.Width = 170;
            // 
            // localColPrtCount
            // 
            this.localColPrtCount.Text = "次数";
            // 
            // BarcodeAndProtectCount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 441);
            this.Controls.Add(this.tabControl1);
            this.Name = "BarcodeAndProtectCount";
            this.Text = "条码统计和保护统计";
            this.Load += new System.EventHandler(this.BarcodeAndProtectCount_Load);
            this.tabControl1.ResumeLayout(false);
            this.BarcodeCount.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ProtectCount.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage BarcodeCount;
        private System.Windows.Forms.ListView listViewBarCodeCount;
        private System.Windows.Forms.ColumnHeader localColIndex;
        private System.Windows.Forms.ColumnHeader localColDevID;
        private System.Windows.Forms.ColumnHeader localColUnint;
        private System.Windows.Forms.ColumnHeader localColChlID;
        private System.Windows.Forms.ColumnHeader localColBarcode;
        private System.Windows.Forms.ColumnHeader localColTime;
        private System.Windows.Forms.DateTimePicker dateTimePickerTo;
        private System.Windows.Forms.DateTimePicker dateTimePickerFrom;
        private System.Windows.Forms.Button btnExportLog;
        private CommonCtrl.LimitTextBox txtUnitID;
        private DevComponents.DotNetBar.LabelX lblUnitID;
        private System.Windows.Forms.ComboBox comboBoxDevType;
        private DevComponents.DotNetBar.LabelX lblDevType;
        private System.Windows.Forms.Button btnSelect;
        private CommonCtrl.LimitTextBox txtChlID;
        private DevComponents.DotNetBar.LabelX lblChlID;
        private CommonCtrl.LimitTextBox txtDevID;
        private DevComponents.DotNetBar.LabelX lblDevID;
        private System.Windows.Forms.TabPage ProtectCount;
        private System.Windows.Forms.ListView listViewProctCount;
        private System.Windows.Forms.ColumnHeader localColPrtIndex;
        private System.Windows.Forms.ColumnHeader localColPrtDevID;
        private System.Windows.Forms.ColumnHeader localColPrtUnint;
        private System.Windows.Forms.ColumnHeader localColPrtChlID;
        private System.Windows.Forms.ColumnHeader localColPrtTime;
        private System.Windows.Forms.ColumnHeader localColPrtEvent;
        private System.Windows.Forms.ColumnHeader localColPrtCount;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label lblFromPrt;
        private System.Windows.Forms.Label lblToPrt;
        private System.Windows.Forms.DateTimePicker dateTimePickerToPrt;
        private System.Windows.Forms.DateTimePicker dateTimePickerFromPrt;
        private System.Windows.Forms.Button btnExportPrt;
        private DevComponents.DotNetBar.LabelX lblUnitIDPrt;
        private System.Windows.Forms.ComboBox comboBoxDevTypePrt;
        private DevComponents.DotNetBar.LabelX lblDevTypePrt;
        private System.Windows.Forms.Button btnFindPrt;
        private DevComponents.DotNetBar.LabelX lblChlIDPrt;
        private DevComponents.DotNetBar.LabelX lblDevIDPrt;
        private CommonCtrl.LimitTextBox txtUnitIDPrt;
        private CommonCtrl.LimitTextBox txtChlIDPrt;
        private CommonCtrl.LimitTextBox txtDevIDPrt;
        private DevComponents.DotNetBar.Controls.CircularProgress ProgressSelectQuery;
        private DevComponents.DotNetBar.Controls.CircularProgress ProgressSelectQueryPrt;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
    }
}
