namespace Steps
{
    partial class AdapterCheckTool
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdapterCheckTool));
            this.paneBody = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelCheckInfo = new System.Windows.Forms.Panel();
            this.comboBoxEndianType = new System.Windows.Forms.ComboBox();
            this.lblEndianType = new DevComponents.DotNetBar.LabelX();
            this.comboBoxCheckType = new System.Windows.Forms.ComboBox();
            this.lblCheckType = new DevComponents.DotNetBar.LabelX();
            this.groupBoxCrc = new System.Windows.Forms.GroupBox();
            this.checkBoxRefout = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtPolyText = new CommonCtrl.LimitTextBox();
            this.lblPolyText = new DevComponents.DotNetBar.LabelX();
            this.checkBoxRefin = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtWidth = new CommonCtrl.LimitTextBox();
            this.lblInit = new DevComponents.DotNetBar.LabelX();
            this.txtXorOut = new CommonCtrl.LimitTextBox();
            this.lblWidth = new DevComponents.DotNetBar.LabelX();
            this.lblPoly = new DevComponents.DotNetBar.LabelX();
            this.txtInit = new CommonCtrl.LimitTextBox();
            this.lblXorOut = new DevComponents.DotNetBar.LabelX();
            this.txtPoly = new CommonCtrl.LimitTextBox();
            this.groupBoxCheckData = new System.Windows.Forms.GroupBox();
            this.richTextBoxCheckData = new CommonCtrl.LimitRichTextBoxEx();
            this.comboBoxInputType = new System.Windows.Forms.ComboBox();
            this.lblInputType = new DevComponents.DotNetBar.LabelX();
            this.comboBoxDataContentType = new System.Windows.Forms.ComboBox();
            this.lblDataContentType = new DevComponents.DotNetBar.LabelX();
            this.groupBoxCheckResult = new System.Windows.Forms.GroupBox();
            this.txtCheckResult = new CommonCtrl.LimitTextBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnCalc = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.paneBody.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panelCheckInfo.SuspendLayout();
            this.groupBoxCrc.SuspendLayout();
            this.groupBoxCheckData.SuspendLayout();
            this.groupBoxCheckResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // paneBody
            // 
            this.paneBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.paneBody.BackColor = System.Drawing.SystemColors.Control;
            this.paneBody.Controls.Add(this.panel1);
            this.paneBody.Controls.Add(this.btnClear);
            this.paneBody.Controls.Add(this.btnCalc);
            this.paneBody.Location = new System.Drawing.Point(10, 10);
            this.paneBody.Margin = new System.Windows.Forms.Padding(0);
            this.paneBody.Name = "paneBody";
            this.paneBody.Size = new System.Drawing.Size(434, 503);
            this.paneBody.TabIndex = 73;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(434, 463);
            this.panel1.TabIndex = 87;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.panelCheckInfo);
            this.flowLayoutPanel1.Controls.Add(this.groupBoxCrc);
            this.flowLayoutPanel1.Controls.Add(this.groupBoxCheckData);
            this.flowLayoutPanel1.Controls.Add(this.groupBoxCheckResult);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(434, 460);
            this.flowLayoutPanel1.TabIndex = 74;
            this.flowLayoutPanel1.Layout += new System.Windows.Forms.LayoutEventHandler(this.flowLayoutPanel1_Layout);
            // 
            // panelCheckInfo
            // 
            this.panelCheckInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCheckInfo.BackColor = System.Drawing.SystemColors.Control;
            this.panelCheckInfo.Controls.Add(this.comboBoxEndianType);
            this.panelCheckInfo.Controls.Add(this.lblEndianType);
            this.panelCheckInfo.Controls.Add(this.comboBoxCheckType);
            this.panelCheckInfo.Controls.Add(this.lblCheckType);
            this.panelCheckInfo.Location = new System.Drawing.Point(0, 0);
            this.panelCheckInfo.Margin = new System.Windows.Forms.Padding(0);
            this.panelCheckInfo.Name = "panelCheckInfo";
            this.panelCheckInfo.Size = new System.Drawing.Size(434, 65);
            this.panelCheckInfo.TabIndex = 83;
            // 
            // comboBoxEndianType
            // 
            this.comboBoxEndianType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxEndianType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEndianType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxEndianType.FormattingEnabled = true;
            this.comboBoxEndianType.Location = new System.Drawing.Point(179, 38);
            this.comboBoxEndianType.Name = "comboBoxEndianType";
            this.comboBoxEndianType.Size = new System.Drawing.Size(240, 25);
            this.comboBoxEndianType.TabIndex = 205;
            // 
            // lblEndianType
            // 
            this.lblEndianType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEndianType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblEndianType.Location = new System.Drawing.Point(13, 35);
            this.lblEndianType.Name = "lblEndianType";
            this.lblEndianType.Size = new System.Drawing.Size(110, 27);
            this.lblEndianType.TabIndex = 204;
            this.lblEndianType.Text = "字节顺序";
            this.lblEndianType.WordWrap = true;
            // 
            // comboBoxCheckType
            // 
            this.comboBoxCheckType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxCheckType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCheckType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxCheckType.FormattingEnabled = true;
            this.comboBoxCheckType.Location = new System.Drawing.Point(179, 7);
            this.comboBoxCheckType.Name = "comboBoxCheckType";
            this.comboBoxCheckType.Size = new System.Drawing.Size(240, 25);
            this.comboBoxCheckType.TabIndex = 201;
            this.comboBoxCheckType.SelectedIndexChanged += new System.EventHandler(this.comboBoxCheckType_SelectedIndexChanged);
            // 
            // lblCheckType
            // 
            this.lblCheckType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCheckType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCheckType.Location = new System.Drawing.Point(13, 3);
            this.lblCheckType.Name = "lblCheckType";
            this.lblCheckType.Size = new System.Drawing.Size(110, 27);
            this.lblCheckType.TabIndex = 202;
            this.lblCheckType.Text = "校验类型";
            this.lblCheckType.WordWrap = true;
            // 
            // groupBoxCrc
            // 
            this.groupBoxCrc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxCrc.Controls.Add(this.checkBoxRefout);
            this.groupBoxCrc.Controls.Add(this.txtPolyText);
            this.groupBoxCrc.Controls.Add(this.lblPolyText);
            this.groupBoxCrc.Controls.Add(this.checkBoxRefin);
            this.groupBoxCrc.Controls.Add(this.txtWidth);
            this.groupBoxCrc.Controls.Add(this.lblInit);
            this.groupBoxCrc.Controls.Add(this.txtXorOut);
            this.groupBoxCrc.Controls.Add(this.lblWidth);
            this.groupBoxCrc.Controls.Add(this.lblPoly);
            this.groupBoxCrc.Controls.Add(this.txtInit);
            this.groupBoxCrc.Controls.Add(this.lblXorOut);
            this.groupBoxCrc.Controls.Add(this.txtPoly);
            this.groupBoxCrc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.groupBoxCrc.Location = new System.Drawing.Point(0, 65);
            this.groupBoxCrc.Margin = new System.Windows.Forms.Padding(0);
            this.groupBoxCrc.Name = "groupBoxCrc";
            this.groupBoxCrc.Padding = new System.Windows.Forms.Padding(0);
            this.groupBoxCrc.Size = new System.Drawing.Size(422, 193);
            this.groupBoxCrc.TabIndex = 74;
            this.groupBoxCrc.TabStop = false;
            this.groupBoxCrc.Text = "CRC";
            // 
            // checkBoxRefout
            // 
            this.checkBoxRefout.AutoSize = true;
            this.checkBoxRefout.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxRefout.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBoxRefout.Location = new System.Drawing.Point(173, 166);
            this.checkBoxRefout.Name = "checkBoxRefout";
            this.checkBoxRefout.Size = new System.Drawing.Size(76, 18);
            this.checkBoxRefout.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxRefout.TabIndex = 230;
            this.checkBoxRefout.Text = "输出反转";
            // 
            // txtPolyText
            // 
            this.txtPolyText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPolyText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPolyText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPolyText.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPolyText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPolyText.Location = new System.Drawing.Point(173, 20);
            this.txtPolyText.Max = 4294967295D;
            this.txtPolyText.MaxLength = 100000;
            this.txtPolyText.Min = 0D;
            this.txtPolyText.Name = "txtPolyText";
            this.txtPolyText.ReadOnly = true;
            this.txtPolyText.Size = new System.Drawing.Size(240, 23);
            this.txtPolyText.TabIndex = 221;
            this.txtPolyText.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPolyText.TextEncode")));
            // 
            // lblPolyText
            // 
            this.lblPolyText.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPolyText.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPolyText.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPolyText.Location = new System.Drawing.Point(7, 17);
            this.lblPolyText.Name = "lblPolyText";
            this.lblPolyText.Size = new System.Drawing.Size(160, 27);
            this.lblPolyText.TabIndex = 220;
            this.lblPolyText.Text = "多项式公式";
            this.lblPolyText.WordWrap = true;
            // 
            // checkBoxRefin
            // 
            this.checkBoxRefin.AutoSize = true;
            this.checkBoxRefin.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxRefin.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBoxRefin.Location = new System.Drawing.Point(7, 166);
            this.checkBoxRefin.Name = "checkBoxRefin";
            this.checkBoxRefin.Size = new System.Drawing.Size(76, 18);
            this.checkBoxRefin.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxRefin.TabIndex = 219;
            this.checkBoxRefin.Text = "输入反转";
            // 
            // txtWidth
            // 
            this.txtWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWidth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWidth.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtWidth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtWidth.Location = new System.Drawing.Point(173, 49);
            this.txtWidth.Max = 4294967295D;
            this.txtWidth.MaxLength = 10;
            this.txtWidth.Min = 0D;
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(240, 23);
            this.txtWidth.TabIndex = 225;
            this.txtWidth.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtWidth.TextEncode")));
            this.txtWidth.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // lblInit
            // 
            this.lblInit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblInit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblInit.Location = new System.Drawing.Point(7, 104);
            this.lblInit.Name = "lblInit";
            this.lblInit.Size = new System.Drawing.Size(160, 27);
            this.lblInit.TabIndex = 226;
            this.lblInit.Text = "初始值(HEX)";
            this.lblInit.WordWrap = true;
            // 
            // txtXorOut
            // 
            this.txtXorOut.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtXorOut.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtXorOut.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtXorOut.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtXorOut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtXorOut.Location = new System.Drawing.Point(173, 136);
            this.txtXorOut.Max = 4294967295D;
            this.txtXorOut.MaxLength = 100000;
            this.txtXorOut.Min = 0D;
            this.txtXorOut.Name = "txtXorOut";
            this.txtXorOut.RegexValue = "^[0-9A-Fa-f\\s]+$";
            this.txtXorOut.Size = new System.Drawing.Size(240, 23);
            this.txtXorOut.TabIndex = 229;
            this.txtXorOut.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtXorOut.TextEncode")));
            this.txtXorOut.TextInputType = CommonCtrl.LimitTextBox.InputType.Custom;
            // 
            // lblWidth
            // 
            this.lblWidth.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWidth.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWidth.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblWidth.Location = new System.Drawing.Point(7, 46);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(160, 27);
            this.lblWidth.TabIndex = 224;
            this.lblWidth.Text = "宽度";
            this.lblWidth.WordWrap = true;
            // 
            // lblPoly
            // 
            this.lblPoly.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPoly.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPoly.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPoly.Location = new System.Drawing.Point(7, 75);
            this.lblPoly.Name = "lblPoly";
            this.lblPoly.Size = new System.Drawing.Size(160, 27);
            this.lblPoly.TabIndex = 222;
            this.lblPoly.Text = "多项式(HEX)";
            this.lblPoly.WordWrap = true;
            // 
            // txtInit
            // 
            this.txtInit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtInit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInit.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtInit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtInit.Location = new System.Drawing.Point(173, 107);
            this.txtInit.Max = 4294967295D;
            this.txtInit.MaxLength = 100000;
            this.txtInit.Min = 0D;
            this.txtInit.Name = "txtInit";
            this.txtInit.RegexValue = "^[0-9A-Fa-f\\s]+$";
            this.txtInit.Size = new System.Drawing.Size(240, 23);
            this.txtInit.TabIndex = 227;
            this.txtInit.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtInit.TextEncode")));
            this.txtInit.TextInputType = CommonCtrl.LimitTextBox.InputType.Custom;
            // 
            // lblXorOut
            // 
            this.lblXorOut.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblXorOut.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblXorOut.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblXorOut.Location = new System.Drawing.Point(7, 133);
            this.lblXorOut.Name = "lblXorOut";
            this.lblXorOut.Size = new System.Drawing.Size(160, 27);
            this.lblXorOut.TabIndex = 228;
            this.lblXorOut.Text = "结果异或值(HEX)";
            this.lblXorOut.WordWrap = true;
            // 
            // txtPoly
            // 
            this.txtPoly.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPoly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPoly.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPoly.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPoly.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPoly.Location = new System.Drawing.Point(173, 78);
            this.txtPoly.Max = 4294967295D;
            this.txtPoly.MaxLength = 100000;
            this.txtPoly.Min = 0D;
            this.txtPoly.Name = "txtPoly";
            this.txtPoly.RegexValue = "^[0-9A-Fa-f\\s]+$";
            this.txtPoly.Size = new System.Drawing.Size(240, 23);
            this.txtPoly.TabIndex = 223;
            this.txtPoly.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPoly.TextEncode")));
            this.txtPoly.TextInputType = CommonCtrl.LimitTextBox.InputType.Custom;
            // 
            // groupBoxCheckData
            // 
            this.groupBoxCheckData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxCheckData.Controls.Add(this.richTextBoxCheckData);
            this.groupBoxCheckData.Controls.Add(this.comboBoxInputType);
            this.groupBoxCheckData.Controls.Add(this.lblInputType);
            this.groupBoxCheckData.Controls.Add(this.comboBoxDataContentType);
            this.groupBoxCheckData.Controls.Add(this.lblDataContentType);
            this.groupBoxCheckData.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.groupBoxCheckData.Location = new System.Drawing.Point(3, 261);
            this.groupBoxCheckData.Name = "groupBoxCheckData";
            this.groupBoxCheckData.Size = new System.Drawing.Size(422, 142);
            this.groupBoxCheckData.TabIndex = 86;
            this.groupBoxCheckData.TabStop = false;
            this.groupBoxCheckData.Text = "校验数据";
            // 
            // richTextBoxCheckData
            // 
            this.richTextBoxCheckData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(249)))), ((int)(((byte)(195)))));
            this.richTextBoxCheckData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxCheckData.Location = new System.Drawing.Point(7, 77);
            this.richTextBoxCheckData.Name = "richTextBoxCheckData";
            this.richTextBoxCheckData.Size = new System.Drawing.Size(406, 60);
            this.richTextBoxCheckData.TabIndex = 236;
            this.richTextBoxCheckData.Text = "";
            this.richTextBoxCheckData.TextEncode = ((System.Text.Encoding)(resources.GetObject("richTextBoxCheckData.TextEncode")));
            this.richTextBoxCheckData.TextChanged += new System.EventHandler(this.richTextBoxCheckData_TextChanged);
            // 
            // comboBoxInputType
            // 
            this.comboBoxInputType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxInputType.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxInputType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInputType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxInputType.FormattingEnabled = true;
            this.comboBoxInputType.ItemHeight = 17;
            this.comboBoxInputType.Location = new System.Drawing.Point(174, 49);
            this.comboBoxInputType.Name = "comboBoxInputType";
            this.comboBoxInputType.Size = new System.Drawing.Size(240, 25);
            this.comboBoxInputType.TabIndex = 235;
            // 
            // lblInputType
            // 
            this.lblInputType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblInputType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblInputType.Location = new System.Drawing.Point(8, 45);
            this.lblInputType.Name = "lblInputType";
            this.lblInputType.Size = new System.Drawing.Size(160, 26);
            this.lblInputType.TabIndex = 234;
            this.lblInputType.Text = "字符串输入方式";
            this.lblInputType.WordWrap = true;
            // 
            // comboBoxDataContentType
            // 
            this.comboBoxDataContentType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxDataContentType.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxDataContentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDataContentType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxDataContentType.FormattingEnabled = true;
            this.comboBoxDataContentType.ItemHeight = 17;
            this.comboBoxDataContentType.Location = new System.Drawing.Point(173, 20);
            this.comboBoxDataContentType.Name = "comboBoxDataContentType";
            this.comboBoxDataContentType.Size = new System.Drawing.Size(240, 25);
            this.comboBoxDataContentType.TabIndex = 233;
            this.comboBoxDataContentType.SelectedIndexChanged += new System.EventHandler(this.comboBoxDataContentType_SelectedIndexChanged);
            // 
            // lblDataContentType
            // 
            this.lblDataContentType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataContentType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDataContentType.Location = new System.Drawing.Point(7, 16);
            this.lblDataContentType.Name = "lblDataContentType";
            this.lblDataContentType.Size = new System.Drawing.Size(160, 26);
            this.lblDataContentType.TabIndex = 232;
            this.lblDataContentType.Text = "数据内容类型";
            this.lblDataContentType.WordWrap = true;
            // 
            // groupBoxCheckResult
            // 
            this.groupBoxCheckResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxCheckResult.Controls.Add(this.txtCheckResult);
            this.groupBoxCheckResult.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.groupBoxCheckResult.Location = new System.Drawing.Point(3, 409);
            this.groupBoxCheckResult.Name = "groupBoxCheckResult";
            this.groupBoxCheckResult.Size = new System.Drawing.Size(422, 48);
            this.groupBoxCheckResult.TabIndex = 87;
            this.groupBoxCheckResult.TabStop = false;
            this.groupBoxCheckResult.Text = "校验结果";
            // 
            // txtCheckResult
            // 
            this.txtCheckResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCheckResult.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCheckResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCheckResult.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCheckResult.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCheckResult.Location = new System.Drawing.Point(9, 19);
            this.txtCheckResult.Max = 4294967295D;
            this.txtCheckResult.MaxLength = 100000;
            this.txtCheckResult.Min = 0D;
            this.txtCheckResult.Name = "txtCheckResult";
            this.txtCheckResult.ReadOnly = true;
            this.txtCheckResult.Size = new System.Drawing.Size(404, 23);
            this.txtCheckResult.TabIndex = 230;
            this.txtCheckResult.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCheckResult.TextEncode")));
            // 
            // btnClear
            // 
            this.btnClear.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClear.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClear.Location = new System.Drawing.Point(251, 470);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(84, 28);
            this.btnClear.TabIndex = 56;
            this.btnClear.Text = "清空";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnCalc
            // 
            this.btnCalc.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCalc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCalc.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCalc.Location = new System.Drawing.Point(81, 470);
            this.btnCalc.Name = "btnCalc";
            this.btnCalc.Size = new System.Drawing.Size(84, 28);
            this.btnCalc.TabIndex = 55;
            this.btnCalc.Text = "计算";
            this.btnCalc.Click += new System.EventHandler(this.btnCalc_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 30000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.ShowAlways = true;
            // 
            // AdapterCheckTool
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(454, 523);
            this.Controls.Add(this.paneBody);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdapterCheckTool";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "校验工具";
            this.paneBody.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panelCheckInfo.ResumeLayout(false);
            this.groupBoxCrc.ResumeLayout(false);
            this.groupBoxCrc.PerformLayout();
            this.groupBoxCheckData.ResumeLayout(false);
            this.groupBoxCheckResult.ResumeLayout(false);
            this.groupBoxCheckResult.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel paneBody;
        private System.Windows.Forms.Button btnCalc;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Panel panelCheckInfo;
        private DevComponents.DotNetBar.LabelX lblEndianType;
        private System.Windows.Forms.ComboBox comboBoxCheckType;
        private DevComponents.DotNetBar.LabelX lblCheckType;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxRefout;
        private CommonCtrl.LimitTextBox txtPolyText;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxRefin;
        private DevComponents.DotNetBar.LabelX lblPolyText;
        private CommonCtrl.LimitTextBox txtXorOut;
        private DevComponents.DotNetBar.LabelX lblPoly;
        private DevComponents.DotNetBar.LabelX lblXorOut;
        private CommonCtrl.LimitTextBox txtPoly;
        private CommonCtrl.LimitTextBox txtInit;
        private DevComponents.DotNetBar.LabelX lblWidth;
        private DevComponents.DotNetBar.LabelX lblInit;
        private CommonCtrl.LimitTextBox txtWidth;
        private System.Windows.Forms.ComboBox comboBoxEndianType;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBoxCrc;
        private System.Windows.Forms.GroupBox groupBoxCheckData;
        private System.Windows.Forms.GroupBox groupBoxCheckResult;
        private CommonCtrl.LimitTextBox txtCheckResult;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ComboBox comboBoxDataContentType;
        private DevComponents.DotNetBar.LabelX lblDataContentType;
        private System.Windows.Forms.ComboBox comboBoxInputType;
        private DevComponents.DotNetBar.LabelX lblInputType;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private CommonCtrl.LimitRichTextBoxEx richTextBoxCheckData;
    }
}
