namespace Steps
{
    partial class AdapterDataConvertTool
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdapterDataConvertTool));
            this.paneBody = new System.Windows.Forms.Panel();
            this.btnCalc = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelProtoType = new System.Windows.Forms.Panel();
            this.comboBoxProtoType = new System.Windows.Forms.ComboBox();
            this.lblProtoType = new DevComponents.DotNetBar.LabelX();
            this.panelDataContentType = new System.Windows.Forms.Panel();
            this.comboBoxDataContentType = new System.Windows.Forms.ComboBox();
            this.lblDataContentType = new DevComponents.DotNetBar.LabelX();
            this.panelEndianType = new System.Windows.Forms.Panel();
            this.comboBoxEndianType = new System.Windows.Forms.ComboBox();
            this.lblEndianType = new DevComponents.DotNetBar.LabelX();
            this.panelDataType = new System.Windows.Forms.Panel();
            this.comboBoxDataType = new System.Windows.Forms.ComboBox();
            this.lblDataType = new DevComponents.DotNetBar.LabelX();
            this.panelSpecifyTransferType = new System.Windows.Forms.Panel();
            this.lblSpecifyTransferType = new DevComponents.DotNetBar.LabelX();
            this.comboBoxSpecifyTransferType = new System.Windows.Forms.ComboBox();
            this.panelIntegerLen = new System.Windows.Forms.Panel();
            this.checkBoxContain = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblIntegerLen = new DevComponents.DotNetBar.LabelX();
            this.txtIntegerLen = new CommonCtrl.LimitTextBox();
            this.panelDecimalLen = new System.Windows.Forms.Panel();
            this.lblDecimalLen = new DevComponents.DotNetBar.LabelX();
            this.txtDecimalLen = new CommonCtrl.LimitTextBox();
            this.panelCurrSave = new System.Windows.Forms.Panel();
            this.checkBoxCurrSave = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupBoxInput = new System.Windows.Forms.GroupBox();
            this.txtInput = new CommonCtrl.LimitTextBox();
            this.groupBoxOutPut = new System.Windows.Forms.GroupBox();
            this.txtOutPut = new CommonCtrl.LimitTextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.paneBody.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panelProtoType.SuspendLayout();
            this.panelDataContentType.SuspendLayout();
            this.panelEndianType.SuspendLayout();
            this.panelDataType.SuspendLayout();
            this.panelSpecifyTransferType.SuspendLayout();
            this.panelIntegerLen.SuspendLayout();
            this.panelDecimalLen.SuspendLayout();
            this.panelCurrSave.SuspendLayout();
            this.groupBoxInput.SuspendLayout();
            this.groupBoxOutPut.SuspendLayout();
            this.SuspendLayout();
            // 
            // paneBody
            // 
            this.paneBody.Controls.Add(this.btnCalc);
            this.paneBody.Controls.Add(this.btnClear);
            this.paneBody.Controls.Add(this.panel1);
            this.paneBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paneBody.Location = new System.Drawing.Point(10, 10);
            this.paneBody.Name = "paneBody";
            this.paneBody.Size = new System.Drawing.Size(401, 429);
            this.paneBody.TabIndex = 74;
            // 
            // btnCalc
            // 
            this.btnCalc.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCalc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCalc.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCalc.Location = new System.Drawing.Point(54, 394);
            this.btnCalc.Name = "btnCalc";
            this.btnCalc.Size = new System.Drawing.Size(84, 28);
            this.btnCalc.TabIndex = 55;
            this.btnCalc.Text = "计算";
            this.btnCalc.Click += new System.EventHandler(this.btnCalc_Click);
            // 
            // btnClear
            // 
            this.btnClear.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClear.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClear.Location = new System.Drawing.Point(224, 394);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(84, 28);
            this.btnClear.TabIndex = 56;
            this.btnClear.Text = "清空";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(401, 386);
            this.panel1.TabIndex = 73;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.panelProtoType);
            this.flowLayoutPanel1.Controls.Add(this.panelDataContentType);
            this.flowLayoutPanel1.Controls.Add(this.panelEndianType);
            this.flowLayoutPanel1.Controls.Add(this.panelDataType);
            this.flowLayoutPanel1.Controls.Add(this.panelSpecifyTransferType);
            this.flowLayoutPanel1.Controls.Add(this.panelIntegerLen);
            this.flowLayoutPanel1.Controls.Add(this.panelDecimalLen);
            this.flowLayoutPanel1.Controls.Add(this.panelCurrSave);
            this.flowLayoutPanel1.Controls.Add(this.groupBoxInput);
            this.flowLayoutPanel1.Controls.Add(this.groupBoxOutPut);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(401, 386);
            this.flowLayoutPanel1.TabIndex = 85;
            this.flowLayoutPanel1.Layout += new System.Windows.Forms.LayoutEventHandler(this.flowLayoutPanel1_Layout);
            // 
            // panelProtoType
            // 
            this.panelProtoType.BackColor = System.Drawing.SystemColors.Control;
            this.panelProtoType.Controls.Add(this.comboBoxProtoType);
            this.panelProtoType.Controls.Add(this.lblProtoType);
            this.panelProtoType.Location = new System.Drawing.Point(0, 0);
            this.panelProtoType.Margin = new System.Windows.Forms.Padding(0);
            this.panelProtoType.Name = "panelProtoType";
            this.panelProtoType.Size = new System.Drawing.Size(401, 32);
            this.panelProtoType.TabIndex = 81;
            // 
            // comboBoxProtoType
            // 
            this.comboBoxProtoType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxProtoType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxProtoType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxProtoType.FormattingEnabled = true;
            this.comboBoxProtoType.Location = new System.Drawing.Point(195, 6);
            this.comboBoxProtoType.Name = "comboBoxProtoType";
            this.comboBoxProtoType.Size = new System.Drawing.Size(200, 25);
            this.comboBoxProtoType.TabIndex = 201;
            this.comboBoxProtoType.SelectedIndexChanged += new System.EventHandler(this.comboBoxProtoType_SelectedIndexChanged);
            // 
            // lblProtoType
            // 
            this.lblProtoType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblProtoType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblProtoType.Location = new System.Drawing.Point(4, 4);
            this.lblProtoType.Name = "lblProtoType";
            this.lblProtoType.Size = new System.Drawing.Size(185, 27);
            this.lblProtoType.TabIndex = 202;
            this.lblProtoType.Text = "协议类型";
            this.lblProtoType.WordWrap = true;
            // 
            // panelDataContentType
            // 
            this.panelDataContentType.Controls.Add(this.comboBoxDataContentType);
            this.panelDataContentType.Controls.Add(this.lblDataContentType);
            this.panelDataContentType.Location = new System.Drawing.Point(0, 32);
            this.panelDataContentType.Margin = new System.Windows.Forms.Padding(0);
            this.panelDataContentType.Name = "panelDataContentType";
            this.panelDataContentType.Size = new System.Drawing.Size(401, 32);
            this.panelDataContentType.TabIndex = 234;
            // 
            // comboBoxDataContentType
            // 
            this.comboBoxDataContentType.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxDataContentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDataContentType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxDataContentType.FormattingEnabled = true;
            this.comboBoxDataContentType.ItemHeight = 17;
            this.comboBoxDataContentType.Location = new System.Drawing.Point(195, 6);
            this.comboBoxDataContentType.Name = "comboBoxDataContentType";
            this.comboBoxDataContentType.Size = new System.Drawing.Size(200, 25);
            this.comboBoxDataContentType.TabIndex = 216;
            this.comboBoxDataContentType.SelectedIndexChanged += new System.EventHandler(this.comboBoxDataContentType_SelectedIndexChanged);
            // 
            // lblDataContentType
            // 
            this.lblDataContentType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataContentType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDataContentType.Location = new System.Drawing.Point(4, 3);
            this.lblDataContentType.Name = "lblDataContentType";
            this.lblDataContentType.Size = new System.Drawing.Size(185, 26);
            this.lblDataContentType.TabIndex = 210;
            this.lblDataContentType.Text = "数据内容类型";
            this.lblDataContentType.WordWrap = true;
            // 
            // panelEndianType
            // 
            this.panelEndianType.Controls.Add(this.comboBoxEndianType);
            this.panelEndianType.Controls.Add(this.lblEndianType);
            this.panelEndianType.Location = new System.Drawing.Point(0, 64);
            this.panelEndianType.Margin = new System.Windows.Forms.Padding(0);
            this.panelEndianType.Name = "panelEndianType";
            this.panelEndianType.Size = new System.Drawing.Size(401, 32);
            this.panelEndianType.TabIndex = 233;
            // 
            // comboBoxEndianType
            // 
            this.comboBoxEndianType.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxEndianType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEndianType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxEndianType.FormattingEnabled = true;
            this.comboBoxEndianType.ItemHeight = 17;
            this.comboBoxEndianType.Location = new System.Drawing.Point(195, 6);
            this.comboBoxEndianType.Name = "comboBoxEndianType";
            this.comboBoxEndianType.Size = new System.Drawing.Size(200, 25);
            this.comboBoxEndianType.TabIndex = 216;
            // 
            // lblEndianType
            // 
            this.lblEndianType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEndianType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblEndianType.Location = new System.Drawing.Point(4, 3);
            this.lblEndianType.Name = "lblEndianType";
            this.lblEndianType.Size = new System.Drawing.Size(185, 26);
            this.lblEndianType.TabIndex = 210;
            this.lblEndianType.Text = "字节顺序";
            this.lblEndianType.WordWrap = true;
            // 
            // panelDataType
            // 
            this.panelDataType.BackColor = System.Drawing.SystemColors.Control;
            this.panelDataType.Controls.Add(this.comboBoxDataType);
            this.panelDataType.Controls.Add(this.lblDataType);
            this.panelDataType.Location = new System.Drawing.Point(0, 96);
            this.panelDataType.Margin = new System.Windows.Forms.Padding(0);
            this.panelDataType.Name = "panelDataType";
            this.panelDataType.Size = new System.Drawing.Size(401, 32);
            this.panelDataType.TabIndex = 57;
            // 
            // comboBoxDataType
            // 
            this.comboBoxDataType.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDataType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxDataType.FormattingEnabled = true;
            this.comboBoxDataType.ItemHeight = 17;
            this.comboBoxDataType.Location = new System.Drawing.Point(195, 6);
            this.comboBoxDataType.Name = "comboBoxDataType";
            this.comboBoxDataType.Size = new System.Drawing.Size(200, 25);
            this.comboBoxDataType.TabIndex = 217;
            this.comboBoxDataType.SelectedIndexChanged += new System.EventHandler(this.comboBoxDataType_SelectedIndexChanged);
            // 
            // lblDataType
            // 
            this.lblDataType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDataType.Location = new System.Drawing.Point(4, 3);
            this.lblDataType.Name = "lblDataType";
            this.lblDataType.Size = new System.Drawing.Size(185, 26);
            this.lblDataType.TabIndex = 212;
            this.lblDataType.Text = "数据类型";
            this.lblDataType.WordWrap = true;
            // 
            // panelSpecifyTransferType
            // 
            this.panelSpecifyTransferType.Controls.Add(this.lblSpecifyTransferType);
            this.panelSpecifyTransferType.Controls.Add(this.comboBoxSpecifyTransferType);
            this.panelSpecifyTransferType.Location = new System.Drawing.Point(0, 128);
            this.panelSpecifyTransferType.Margin = new System.Windows.Forms.Padding(0);
            this.panelSpecifyTransferType.Name = "panelSpecifyTransferType";
            this.panelSpecifyTransferType.Size = new System.Drawing.Size(401, 32);
            this.panelSpecifyTransferType.TabIndex = 229;
            // 
            // lblSpecifyTransferType
            // 
            this.lblSpecifyTransferType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSpecifyTransferType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSpecifyTransferType.Location = new System.Drawing.Point(4, 3);
            this.lblSpecifyTransferType.Name = "lblSpecifyTransferType";
            this.lblSpecifyTransferType.Size = new System.Drawing.Size(185, 26);
            this.lblSpecifyTransferType.TabIndex = 214;
            this.lblSpecifyTransferType.Text = "特殊数据转换类型";
            this.lblSpecifyTransferType.WordWrap = true;
            // 
            // comboBoxSpecifyTransferType
            // 
            this.comboBoxSpecifyTransferType.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxSpecifyTransferType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSpecifyTransferType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxSpecifyTransferType.FormattingEnabled = true;
            this.comboBoxSpecifyTransferType.ItemHeight = 17;
            this.comboBoxSpecifyTransferType.Location = new System.Drawing.Point(195, 6);
            this.comboBoxSpecifyTransferType.Name = "comboBoxSpecifyTransferType";
            this.comboBoxSpecifyTransferType.Size = new System.Drawing.Size(200, 25);
            this.comboBoxSpecifyTransferType.TabIndex = 218;
            this.comboBoxSpecifyTransferType.SelectedIndexChanged += new System.EventHandler(this.comboBoxSpecifyTransferType_SelectedIndexChanged);
            // 
            // panelIntegerLen
            // 
            this.panelIntegerLen.Controls.Add(this.checkBoxContain);
            this.panelIntegerLen.Controls.Add(this.lblIntegerLen);
            this.panelIntegerLen.Controls.Add(this.txtIntegerLen);
            this.panelIntegerLen.Location = new System.Drawing.Point(0, 160);
            this.panelIntegerLen.Margin = new System.Windows.Forms.Padding(0);
            this.panelIntegerLen.Name = "panelIntegerLen";
            this.panelIntegerLen.Size = new System.Drawing.Size(401, 32);
            this.panelIntegerLen.TabIndex = 231;
            // 
            // checkBoxContain
            // 
            this.checkBoxContain.AutoSize = true;
            this.checkBoxContain.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxContain.Location = new System.Drawing.Point(323, 7);
            this.checkBoxContain.Name = "checkBoxContain";
            this.checkBoxContain.Size = new System.Drawing.Size(76, 20);
            this.checkBoxContain.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxContain.TabIndex = 225;
            this.checkBoxContain.Text = "包括负号";
            // 
            // lblIntegerLen
            // 
            this.lblIntegerLen.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblIntegerLen.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblIntegerLen.Location = new System.Drawing.Point(4, 3);
            this.lblIntegerLen.Name = "lblIntegerLen";
            this.lblIntegerLen.Size = new System.Drawing.Size(185, 26);
            this.lblIntegerLen.TabIndex = 224;
            this.lblIntegerLen.Text = "整数部分字符长度";
            this.lblIntegerLen.WordWrap = true;
            // 
            // txtIntegerLen
            // 
            this.txtIntegerLen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtIntegerLen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIntegerLen.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtIntegerLen.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtIntegerLen.Location = new System.Drawing.Point(195, 4);
            this.txtIntegerLen.Max = 20D;
            this.txtIntegerLen.MaxLength = 2;
            this.txtIntegerLen.Min = 0D;
            this.txtIntegerLen.Name = "txtIntegerLen";
            this.txtIntegerLen.Size = new System.Drawing.Size(122, 23);
            this.txtIntegerLen.TabIndex = 223;
            this.txtIntegerLen.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtIntegerLen.TextEncode")));
            this.txtIntegerLen.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            // 
            // panelDecimalLen
            // 
            this.panelDecimalLen.Controls.Add(this.lblDecimalLen);
            this.panelDecimalLen.Controls.Add(this.txtDecimalLen);
            this.panelDecimalLen.Location = new System.Drawing.Point(0, 192);
            this.panelDecimalLen.Margin = new System.Windows.Forms.Padding(0);
            this.panelDecimalLen.Name = "panelDecimalLen";
            this.panelDecimalLen.Size = new System.Drawing.Size(401, 32);
            this.panelDecimalLen.TabIndex = 230;
            // 
            // lblDecimalLen
            // 
            this.lblDecimalLen.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDecimalLen.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDecimalLen.Location = new System.Drawing.Point(4, 3);
            this.lblDecimalLen.Name = "lblDecimalLen";
            this.lblDecimalLen.Size = new System.Drawing.Size(185, 26);
            this.lblDecimalLen.TabIndex = 228;
            this.lblDecimalLen.Text = "小数点位数";
            this.lblDecimalLen.WordWrap = true;
            // 
            // txtDecimalLen
            // 
            this.txtDecimalLen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDecimalLen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDecimalLen.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDecimalLen.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDecimalLen.Location = new System.Drawing.Point(195, 4);
            this.txtDecimalLen.Max = 15D;
            this.txtDecimalLen.MaxLength = 2;
            this.txtDecimalLen.Min = 0D;
            this.txtDecimalLen.Name = "txtDecimalLen";
            this.txtDecimalLen.Size = new System.Drawing.Size(200, 23);
            this.txtDecimalLen.TabIndex = 227;
            this.txtDecimalLen.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDecimalLen.TextEncode")));
            this.txtDecimalLen.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            // 
            // panelCurrSave
            // 
            this.panelCurrSave.Controls.Add(this.checkBoxCurrSave);
            this.panelCurrSave.Location = new System.Drawing.Point(0, 224);
            this.panelCurrSave.Margin = new System.Windows.Forms.Padding(0);
            this.panelCurrSave.Name = "panelCurrSave";
            this.panelCurrSave.Size = new System.Drawing.Size(401, 32);
            this.panelCurrSave.TabIndex = 232;
            this.panelCurrSave.Visible = false;
            // 
            // checkBoxCurrSave
            // 
            this.checkBoxCurrSave.AutoSize = true;
            this.checkBoxCurrSave.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxCurrSave.Location = new System.Drawing.Point(4, 7);
            this.checkBoxCurrSave.Name = "checkBoxCurrSave";
            this.checkBoxCurrSave.Size = new System.Drawing.Size(181, 20);
            this.checkBoxCurrSave.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxCurrSave.TabIndex = 221;
            this.checkBoxCurrSave.Text = "数据转化为ASCII的保存格式";
            // 
            // groupBoxInput
            // 
            this.groupBoxInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxInput.Controls.Add(this.txtInput);
            this.groupBoxInput.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.groupBoxInput.Location = new System.Drawing.Point(3, 259);
            this.groupBoxInput.Name = "groupBoxInput";
            this.groupBoxInput.Size = new System.Drawing.Size(392, 57);
            this.groupBoxInput.TabIndex = 88;
            this.groupBoxInput.TabStop = false;
            this.groupBoxInput.Text = "输入";
            // 
            // txtInput
            // 
            this.txtInput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInput.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtInput.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtInput.Location = new System.Drawing.Point(6, 20);
            this.txtInput.MaxLength = 100000;
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new System.Drawing.Size(380, 23);
            this.txtInput.TabIndex = 230;
            this.txtInput.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtInput.TextEncode")));
            this.txtInput.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            // 
            // groupBoxOutPut
            // 
            this.groupBoxOutPut.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxOutPut.Controls.Add(this.txtOutPut);
            this.groupBoxOutPut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.groupBoxOutPut.Location = new System.Drawing.Point(3, 322);
            this.groupBoxOutPut.Name = "groupBoxOutPut";
            this.groupBoxOutPut.Size = new System.Drawing.Size(392, 55);
            this.groupBoxOutPut.TabIndex = 89;
            this.groupBoxOutPut.TabStop = false;
            this.groupBoxOutPut.Text = "输出";
            // 
            // txtOutPut
            // 
            this.txtOutPut.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtOutPut.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOutPut.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtOutPut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtOutPut.Location = new System.Drawing.Point(6, 20);
            this.txtOutPut.Max = 4294967295D;
            this.txtOutPut.MaxLength = 100000;
            this.txtOutPut.Min = 0D;
            this.txtOutPut.Name = "txtOutPut";
            this.txtOutPut.ReadOnly = true;
            this.txtOutPut.Size = new System.Drawing.Size(380, 23);
            this.txtOutPut.TabIndex = 230;
            this.txtOutPut.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtOutPut.TextEncode")));
            this.txtOutPut.TextInputType = CommonCtrl.LimitTextBox.InputType.Hex;
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 30000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.ShowAlways = true;
            // 
            // AdapterDataConvertTool
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(421, 449);
            this.Controls.Add(this.paneBody);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdapterDataConvertTool";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "数据转换工具";
            this.paneBody.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panelProtoType.ResumeLayout(false);
            this.panelDataContentType.ResumeLayout(false);
            this.panelEndianType.ResumeLayout(false);
            this.panelDataType.ResumeLayout(false);
            this.panelSpecifyTransferType.ResumeLayout(false);
            this.panelIntegerLen.ResumeLayout(false);
            this.panelIntegerLen.PerformLayout();
            this.panelDecimalLen.ResumeLayout(false);
            this.panelDecimalLen.PerformLayout();
            this.panelCurrSave.ResumeLayout(false);
            this.panelCurrSave.PerformLayout();
            this.groupBoxInput.ResumeLayout(false);
            this.groupBoxInput.PerformLayout();
            this.groupBoxOutPut.ResumeLayout(false);
            this.groupBoxOutPut.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel paneBody;
        private System.Windows.Forms.Button btnCalc;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBoxOutPut;
        private CommonCtrl.LimitTextBox txtOutPut;
        private System.Windows.Forms.GroupBox groupBoxInput;
        private CommonCtrl.LimitTextBox txtInput;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panelProtoType;
        private System.Windows.Forms.ComboBox comboBoxProtoType;
        private DevComponents.DotNetBar.LabelX lblProtoType;
        private System.Windows.Forms.Panel panelEndianType;
        private System.Windows.Forms.ComboBox comboBoxEndianType;
        private DevComponents.DotNetBar.LabelX lblEndianType;
        private System.Windows.Forms.Panel panelDataType;
        private System.Windows.Forms.ComboBox comboBoxDataType;
        private DevComponents.DotNetBar.LabelX lblDataType;
        private System.Windows.Forms.Panel panelSpecifyTransferType;
        private DevComponents.DotNetBar.LabelX lblSpecifyTransferType;
        private System.Windows.Forms.ComboBox comboBoxSpecifyTransferType;
        private System.Windows.Forms.Panel panelIntegerLen;
        private DevComponents.DotNetBar.LabelX lblIntegerLen;
        private CommonCtrl.LimitTextBox txtIntegerLen;
        private System.Windows.Forms.Panel panelDecimalLen;
        private DevComponents.DotNetBar.LabelX lblDecimalLen;
        private CommonCtrl.LimitTextBox txtDecimalLen;
        private System.Windows.Forms.Panel panelCurrSave;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxCurrSave;
        private System.Windows.Forms.Panel panelDataContentType;
        private System.Windows.Forms.ComboBox comboBoxDataContentType;
        private DevComponents.DotNetBar.LabelX lblDataContentType;
        private System.Windows.Forms.ToolTip toolTip1;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxContain;
    }
}
