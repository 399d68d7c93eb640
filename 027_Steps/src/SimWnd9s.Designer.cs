namespace Steps
{
    partial class SimWnd9s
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimWnd9s));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupPanelParam = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblPoint = new DevComponents.DotNetBar.LabelX();
            this.txtPoint = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtOffset = new CommonCtrl.LimitTextBox();
            this.lblOffset = new DevComponents.DotNetBar.LabelX();
            this.btnSaveAs = new System.Windows.Forms.Button();
            this.lblSimPath = new DevComponents.DotNetBar.LabelX();
            this.lblCyc = new DevComponents.DotNetBar.LabelX();
            this.lblFactor = new DevComponents.DotNetBar.LabelX();
            this.lblPeriod = new DevComponents.DotNetBar.LabelX();
            this.lblSimMode = new DevComponents.DotNetBar.LabelX();
            this.btnSelSim = new System.Windows.Forms.Button();
            this.txtSimPath = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtPeriod = new CommonCtrl.LimitTextBox();
            this.combSimMode = new System.Windows.Forms.ComboBox();
            this.txtCyc = new CommonCtrl.LimitTextBox();
            this.txtFactor = new CommonCtrl.LimitTextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupData = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.dataGridViewData = new CommonCtrl.DataGridViewNF();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupWave = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.panelSim = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.groupPanelParam.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewData)).BeginInit();
            this.groupWave.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.panelSim.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.groupPanelParam);
            this.panel1.Location = new System.Drawing.Point(12, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(864, 133);
            this.panel1.TabIndex = 15;
            // 
            // groupPanelParam
            // 
            this.groupPanelParam.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelParam.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelParam.Controls.Add(this.lblPoint);
            this.groupPanelParam.Controls.Add(this.txtPoint);
            this.groupPanelParam.Controls.Add(this.txtOffset);
            this.groupPanelParam.Controls.Add(this.lblOffset);
            this.groupPanelParam.Controls.Add(this.btnSaveAs);
            this.groupPanelParam.Controls.Add(this.lblSimPath);
            this.groupPanelParam.Controls.Add(this.lblCyc);
            this.groupPanelParam.Controls.Add(this.lblFactor);
            this.groupPanelParam.Controls.Add(this.lblPeriod);
            this.groupPanelParam.Controls.Add(this.lblSimMode);
            this.groupPanelParam.Controls.Add(this.btnSelSim);
            this.groupPanelParam.Controls.Add(this.txtSimPath);
            this.groupPanelParam.Controls.Add(this.txtPeriod);
            this.groupPanelParam.Controls.Add(this.combSimMode);
            this.groupPanelParam.Controls.Add(this.txtCyc);
            this.groupPanelParam.Controls.Add(this.txtFactor);
            this.groupPanelParam.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelParam.DrawTitleBox = false;
            this.groupPanelParam.Location = new System.Drawing.Point(3, 3);
            this.groupPanelParam.Name = "groupPanelParam";
            this.groupPanelParam.Size = new System.Drawing.Size(858, 126);
            this.groupPanelParam.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelParam.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelParam.Style.BackColorGradientAngle = 90;
            this.groupPanelParam.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelParam.Style.BorderBottomWidth = 1;
            this.groupPanelParam.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelParam.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelParam.Style.BorderLeftWidth = 1;
            this.groupPanelParam.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelParam.Style.BorderRightWidth = 1;
            this.groupPanelParam.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelParam.Style.BorderTopWidth = 1;
            this.groupPanelParam.Style.CornerDiameter = 4;
            this.groupPanelParam.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelParam.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelParam.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelParam.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelParam.TabIndex = 29;
            this.groupPanelParam.Text = "参数设置";
            // 
            // lblPoint
            // 
            this.lblPoint.AutoSize = true;
            this.lblPoint.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPoint.Location = new System.Drawing.Point(604, 73);
            this.lblPoint.Name = "lblPoint";
            this.lblPoint.Size = new System.Drawing.Size(31, 20);
            this.lblPoint.TabIndex = 25;
            this.lblPoint.Text = "点数";
            // 
            // txtPoint
            // 
            this.txtPoint.Border.Class = "TextBoxBorder";
            this.txtPoint.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPoint.Location = new System.Drawing.Point(719, 70);
            this.txtPoint.Name = "txtPoint";
            this.txtPoint.PreventEnterBeep = true;
            this.txtPoint.ReadOnly = true;
            this.txtPoint.Size = new System.Drawing.Size(120, 23);
            this.txtPoint.TabIndex = 26;
            this.txtPoint.Text = "0";
            this.txtPoint.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPoint.WatermarkImageAlignment = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOffset
            // 
            this.txtOffset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtOffset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOffset.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtOffset.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtOffset.Location = new System.Drawing.Point(418, 70);
            this.txtOffset.Name = "txtOffset";
            this.txtOffset.Size = new System.Drawing.Size(120, 23);
            this.txtOffset.TabIndex = 24;
            this.txtOffset.Text = "0.00";
            this.txtOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOffset.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtOffset.TextEncode")));
            this.txtOffset.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            // 
            // lblOffset
            // 
            this.lblOffset.AutoSize = true;
            this.lblOffset.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOffset.Location = new System.Drawing.Point(313, 73);
            this.lblOffset.Name = "lblOffset";
            this.lblOffset.Size = new System.Drawing.Size(31, 20);
            this.lblOffset.TabIndex = 23;
            this.lblOffset.Text = "偏移";
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSaveAs.Location = new System.Drawing.Point(719, 8);
            this.btnSaveAs.Margin = new System.Windows.Forms.Padding(0);
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Size = new System.Drawing.Size(120, 27);
            this.btnSaveAs.TabIndex = 22;
            this.btnSaveAs.Text = "另存为";
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // lblSimPath
            // 
            this.lblSimPath.AutoSize = true;
            this.lblSimPath.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSimPath.Location = new System.Drawing.Point(12, 13);
            this.lblSimPath.Name = "lblSimPath";
            this.lblSimPath.Size = new System.Drawing.Size(93, 20);
            this.lblSimPath.TabIndex = 0;
            this.lblSimPath.Text = "工况文件路径：";
            // 
            // lblCyc
            // 
            this.lblCyc.AutoSize = true;
            this.lblCyc.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCyc.Location = new System.Drawing.Point(604, 43);
            this.lblCyc.Name = "lblCyc";
            this.lblCyc.Size = new System.Drawing.Size(56, 20);
            this.lblCyc.TabIndex = 5;
            this.lblCyc.Text = "循环次数";
            // 
            // lblFactor
            // 
            this.lblFactor.AutoSize = true;
            this.lblFactor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFactor.Location = new System.Drawing.Point(12, 73);
            this.lblFactor.Name = "lblFactor";
            this.lblFactor.Size = new System.Drawing.Size(31, 20);
            this.lblFactor.TabIndex = 6;
            this.lblFactor.Text = "倍数";
            // 
            // lblPeriod
            // 
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPeriod.Location = new System.Drawing.Point(313, 43);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(81, 20);
            this.lblPeriod.TabIndex = 7;
            this.lblPeriod.Text = "间隔周期(ms)";
            // 
            // lblSimMode
            // 
            this.lblSimMode.AutoSize = true;
            this.lblSimMode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSimMode.Location = new System.Drawing.Point(12, 43);
            this.lblSimMode.Name = "lblSimMode";
            this.lblSimMode.Size = new System.Drawing.Size(56, 20);
            this.lblSimMode.TabIndex = 9;
            this.lblSimMode.Text = "工况模式";
            // 
            // btnSelSim
            // 
            this.btnSelSim.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSelSim.Location = new System.Drawing.Point(678, 8);
            this.btnSelSim.Margin = new System.Windows.Forms.Padding(0);
            this.btnSelSim.Name = "btnSelSim";
            this.btnSelSim.Size = new System.Drawing.Size(31, 23);
            this.btnSelSim.TabIndex = 21;
            this.btnSelSim.Text = "...";
            this.btnSelSim.Click += new System.EventHandler(this.btnSelSim_Click);
            // 
            // txtSimPath
            // 
            this.txtSimPath.Border.Class = "TextBoxBorder";
            this.txtSimPath.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSimPath.Location = new System.Drawing.Point(117, 9);
            this.txtSimPath.Name = "txtSimPath";
            this.txtSimPath.PreventEnterBeep = true;
            this.txtSimPath.ReadOnly = true;
            this.txtSimPath.Size = new System.Drawing.Size(558, 23);
            this.txtSimPath.TabIndex = 12;
            // 
            // txtPeriod
            // 
            this.txtPeriod.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPeriod.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPeriod.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPeriod.Location = new System.Drawing.Point(418, 40);
            this.txtPeriod.Max = 2147483647D;
            this.txtPeriod.Min = 1D;
            this.txtPeriod.Name = "txtPeriod";
            this.txtPeriod.Size = new System.Drawing.Size(120, 23);
            this.txtPeriod.TabIndex = 14;
            this.txtPeriod.Text = "1000";
            this.txtPeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPeriod.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPeriod.TextEncode")));
            this.txtPeriod.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            this.txtPeriod.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // combSimMode
            // 
            this.combSimMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combSimMode.FormattingEnabled = true;
            this.combSimMode.ItemHeight = 17;
            this.combSimMode.Location = new System.Drawing.Point(117, 40);
            this.combSimMode.Name = "combSimMode";
            this.combSimMode.Size = new System.Drawing.Size(120, 25);
            this.combSimMode.TabIndex = 17;
            this.combSimMode.SelectedIndexChanged += new System.EventHandler(this.comBoxMode_SelectedIndexChanged);
            // 
            // txtCyc
            // 
            this.txtCyc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCyc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCyc.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCyc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCyc.Location = new System.Drawing.Point(719, 40);
            this.txtCyc.Max = 4294967295D;
            this.txtCyc.Min = 0D;
            this.txtCyc.Name = "txtCyc";
            this.txtCyc.Size = new System.Drawing.Size(120, 23);
            this.txtCyc.TabIndex = 15;
            this.txtCyc.Text = "1";
            this.txtCyc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCyc.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCyc.TextEncode")));
            this.txtCyc.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            // 
            // txtFactor
            // 
            this.txtFactor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtFactor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFactor.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtFactor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtFactor.Location = new System.Drawing.Point(117, 70);
            this.txtFactor.Name = "txtFactor";
            this.txtFactor.Size = new System.Drawing.Size(120, 23);
            this.txtFactor.TabIndex = 16;
            this.txtFactor.Text = "1.00";
            this.txtFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFactor.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtFactor.TextEncode")));
            this.txtFactor.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.groupData);
            this.panel2.Controls.Add(this.groupWave);
            this.panel2.Location = new System.Drawing.Point(12, 144);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(864, 376);
            this.panel2.TabIndex = 16;
            // 
            // groupData
            // 
            this.groupData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupData.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupData.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupData.Controls.Add(this.dataGridViewData);
            this.groupData.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupData.DrawTitleBox = false;
            this.groupData.Location = new System.Drawing.Point(684, 3);
            this.groupData.Name = "groupData";
            this.groupData.Size = new System.Drawing.Size(177, 370);
            this.groupData.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupData.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupData.Style.BackColorGradientAngle = 90;
            this.groupData.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupData.Style.BorderBottomWidth = 1;
            this.groupData.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupData.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupData.Style.BorderLeftWidth = 1;
            this.groupData.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupData.Style.BorderRightWidth = 1;
            this.groupData.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupData.Style.BorderTopWidth = 1;
            this.groupData.Style.CornerDiameter = 4;
            this.groupData.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupData.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupData.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupData.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupData.TabIndex = 31;
            this.groupData.Text = "列表显示";
            // 
            // dataGridViewData
            // 
            this.dataGridViewData.AllowUserToAddRows = false;
            this.dataGridViewData.AllowUserToResizeRows = false;
            this.dataGridViewData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewData.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewData.bIntervalColor = false;
            this.dataGridViewData.bNeedDisableGray = false;
            this.dataGridViewData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewData.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewData.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colMode,
            this.colFill});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewData.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewData.EnableCellValueChanged = true;
            this.dataGridViewData.EnableHeadersVisualStyles = false;
            this.dataGridViewData.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewData.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewData.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewData.Margin = new System.Windows.Forms.Padding(0);
            this.dataGridViewData.Name = "dataGridViewData";
            this.dataGridViewData.ReadOnly = true;
            this.dataGridViewData.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewData.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewData.RowHeadersVisible = false;
            this.dataGridViewData.RowTemplate.Height = 23;
            this.dataGridViewData.Size = new System.Drawing.Size(165, 320);
            this.dataGridViewData.TabIndex = 26;
            this.dataGridViewData.VirtualMode = true;
            this.dataGridViewData.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.DataGridViewData_CellValueNeeded);
            this.dataGridViewData.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewData_DataError);
            // 
            // colIndex
            // 
            this.colIndex.HeaderText = "#";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIndex.Width = 45;
            // 
            // colMode
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colMode.DefaultCellStyle = dataGridViewCellStyle4;
            this.colMode.HeaderText = "电流";
            this.colMode.Name = "colMode";
            this.colMode.ReadOnly = true;
            this.colMode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colFill
            // 
            this.colFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFill.HeaderText = "";
            this.colFill.Name = "colFill";
            this.colFill.ReadOnly = true;
            this.colFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // groupWave
            // 
            this.groupWave.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupWave.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupWave.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupWave.Controls.Add(this.chart1);
            this.groupWave.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupWave.DrawTitleBox = false;
            this.groupWave.Location = new System.Drawing.Point(3, 3);
            this.groupWave.Name = "groupWave";
            this.groupWave.Size = new System.Drawing.Size(678, 370);
            this.groupWave.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupWave.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupWave.Style.BackColorGradientAngle = 90;
            this.groupWave.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupWave.Style.BorderBottomWidth = 1;
            this.groupWave.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupWave.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupWave.Style.BorderLeftWidth = 1;
            this.groupWave.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupWave.Style.BorderRightWidth = 1;
            this.groupWave.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupWave.Style.BorderTopWidth = 1;
            this.groupWave.Style.CornerDiameter = 4;
            this.groupWave.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupWave.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupWave.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupWave.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupWave.TabIndex = 30;
            this.groupWave.Text = "曲线显示";
            // 
            // chart1
            // 
            this.chart1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chart1.BackColor = System.Drawing.SystemColors.Control;
            this.chart1.BorderlineColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(102)))), ((int)(((byte)(115)))));
            this.chart1.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            this.chart1.BorderSkin.BackColor = System.Drawing.Color.Empty;
            chartArea1.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisY.ArrowStyle = System.Windows.Forms.DataVisualization.Charting.AxisArrowStyle.Triangle;
            chartArea1.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.Location = new System.Drawing.Point(0, 0);
            this.chart1.Name = "chart1";
            this.chart1.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            series1.Color = System.Drawing.Color.Red;
            series1.Name = "Series1";
            this.chart1.Series.Add(series1);
            this.chart1.Size = new System.Drawing.Size(666, 320);
            this.chart1.TabIndex = 24;
            this.chart1.Text = "chart1";
            title1.Name = "Title1";
            this.chart1.Titles.Add(title1);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(522, 522);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 27);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(249, 522);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(88, 27);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panelSim
            // 
            this.panelSim.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSim.BackColor = System.Drawing.SystemColors.Control;
            this.panelSim.Controls.Add(this.btnOK);
            this.panelSim.Controls.Add(this.btnCancel);
            this.panelSim.Controls.Add(this.panel1);
            this.panelSim.Controls.Add(this.panel2);
            this.panelSim.Location = new System.Drawing.Point(0, 0);
            this.panelSim.Name = "panelSim";
            this.panelSim.Size = new System.Drawing.Size(888, 552);
            this.panelSim.TabIndex = 17;
            // 
            // SimWnd9s
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(888, 552);
            this.Controls.Add(this.panelSim);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SimWnd9s";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "模拟工况";
            this.Load += new System.EventHandler(this.PulseWnd_Load);
            this.panel1.ResumeLayout(false);
            this.groupPanelParam.ResumeLayout(false);
            this.groupPanelParam.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.groupData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewData)).EndInit();
            this.groupWave.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.panelSim.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.SuperTabItem tabItemData;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panelSim;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelParam;
        private DevComponents.DotNetBar.LabelX lblSimPath;
        private DevComponents.DotNetBar.LabelX lblCyc;
        private DevComponents.DotNetBar.LabelX lblFactor;
        private DevComponents.DotNetBar.LabelX lblPeriod;
        private DevComponents.DotNetBar.LabelX lblSimMode;
        private System.Windows.Forms.Button btnSelSim;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSimPath;
        private CommonCtrl.LimitTextBox txtPeriod;
        private System.Windows.Forms.ComboBox combSimMode;
        private CommonCtrl.LimitTextBox txtCyc;
        private CommonCtrl.LimitTextBox txtFactor;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private CommonCtrl.DataGridViewNF dataGridViewData;
        private DevComponents.DotNetBar.LabelX lblPoint;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPoint;
        private CommonCtrl.LimitTextBox txtOffset;
        private DevComponents.DotNetBar.LabelX lblOffset;
        private System.Windows.Forms.Button btnSaveAs;
        private DevComponents.DotNetBar.Controls.GroupPanel groupData;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFill;
        private DevComponents.DotNetBar.Controls.GroupPanel groupWave;
    }
}
