namespace BTS.MenuBarView.Config
{
    partial class ConfigDownload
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
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.panellblDownloadSaveAsMode = new DevComponents.DotNetBar.PanelEx();
            this.checkBoxlblDownloadSaveAsCustom = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxlblDownloadSaveAsDefault = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panelDownloadIfFileExist = new DevComponents.DotNetBar.PanelEx();
            this.checkBoxDownloadOverWrite = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxDownloadRename = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblDownloadSaveAsMode = new DevComponents.DotNetBar.LabelX();
            this.lblDownloadIfFileExist = new DevComponents.DotNetBar.LabelX();
            this.panelDownloadSaveAsFileType = new DevComponents.DotNetBar.PanelEx();
            this.panelSaveAsFileNameLine = new System.Windows.Forms.Panel();
            this.cbDownLine = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbMiddleLine = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.dataGridViewFileName = new CommonCtrl.DataGridViewNF();
            this.colCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colParam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cbFileNameCustom = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtFileNameCustom = new System.Windows.Forms.TextBox();
            this.checkBoxDownloadSaveAsStepFileName = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxDownloadSaveAsRemark = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxDownloadSaveAsBarcode = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxDownloadSaveAsTestID = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblDownloadSaveAsFileType = new DevComponents.DotNetBar.LabelX();
            this.lblDownload = new DevComponents.DotNetBar.LabelX();
            this.panellblDownloadSaveAsMode.SuspendLayout();
            this.panelDownloadIfFileExist.SuspendLayout();
            this.panelDownloadSaveAsFileType.SuspendLayout();
            this.panelSaveAsFileNameLine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFileName)).BeginInit();
            this.SuspendLayout();
            // 
            // panellblDownloadSaveAsMode
            // 
            this.panellblDownloadSaveAsMode.CanvasColor = System.Drawing.SystemColors.Control;
            this.panellblDownloadSaveAsMode.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panellblDownloadSaveAsMode.Controls.Add(this.checkBoxlblDownloadSaveAsCustom);
            this.panellblDownloadSaveAsMode.Controls.Add(this.checkBoxlblDownloadSaveAsDefault);
            this.panellblDownloadSaveAsMode.DisabledBackColor = System.Drawing.Color.Empty;
            this.panellblDownloadSaveAsMode.Location = new System.Drawing.Point(45, 48);
            this.panellblDownloadSaveAsMode.Name = "panellblDownloadSaveAsMode";
            this.panellblDownloadSaveAsMode.Size = new System.Drawing.Size(396, 50);
            this.panellblDownloadSaveAsMode.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panellblDownloadSaveAsMode.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panellblDownloadSaveAsMode.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panellblDownloadSaveAsMode.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panellblDownloadSaveAsMode.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panellblDownloadSaveAsMode.Style.GradientAngle = 90;
            this.panellblDownloadSaveAsMode.TabIndex = 101;
            this.panellblDownloadSaveAsMode.Click += new System.EventHandler(this.ConfigDownload_Click);
            // 
            // checkBoxlblDownloadSaveAsCustom
            // 
            this.checkBoxlblDownloadSaveAsCustom.AutoSize = true;
            this.checkBoxlblDownloadSaveAsCustom.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxlblDownloadSaveAsCustom.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxlblDownloadSaveAsCustom.Location = new System.Drawing.Point(3, 25);
            this.checkBoxlblDownloadSaveAsCustom.Name = "checkBoxlblDownloadSaveAsCustom";
            this.checkBoxlblDownloadSaveAsCustom.Size = new System.Drawing.Size(64, 18);
            this.checkBoxlblDownloadSaveAsCustom.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxlblDownloadSaveAsCustom.TabIndex = 9;
            this.checkBoxlblDownloadSaveAsCustom.Text = "自定义";
            this.checkBoxlblDownloadSaveAsCustom.Click += new System.EventHandler(this.ConfigDownload_Click);
            // 
            // checkBoxlblDownloadSaveAsDefault
            // 
            this.checkBoxlblDownloadSaveAsDefault.AutoSize = true;
            this.checkBoxlblDownloadSaveAsDefault.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxlblDownloadSaveAsDefault.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxlblDownloadSaveAsDefault.Location = new System.Drawing.Point(3, 3);
            this.checkBoxlblDownloadSaveAsDefault.Name = "checkBoxlblDownloadSaveAsDefault";
            this.checkBoxlblDownloadSaveAsDefault.Size = new System.Drawing.Size(51, 18);
            this.checkBoxlblDownloadSaveAsDefault.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxlblDownloadSaveAsDefault.TabIndex = 8;
            this.checkBoxlblDownloadSaveAsDefault.Text = "默认";
            this.checkBoxlblDownloadSaveAsDefault.Click += new System.EventHandler(this.ConfigDownload_Click);
            // 
            // panelDownloadIfFileExist
            // 
            this.panelDownloadIfFileExist.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelDownloadIfFileExist.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelDownloadIfFileExist.Controls.Add(this.checkBoxDownloadOverWrite);
            this.panelDownloadIfFileExist.Controls.Add(this.checkBoxDownloadRename);
            this.panelDownloadIfFileExist.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDownloadIfFileExist.Location = new System.Drawing.Point(45, 531);
            this.panelDownloadIfFileExist.Name = "panelDownloadIfFileExist";
            this.panelDownloadIfFileExist.Size = new System.Drawing.Size(396, 50);
            this.panelDownloadIfFileExist.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDownloadIfFileExist.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelDownloadIfFileExist.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelDownloadIfFileExist.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelDownloadIfFileExist.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDownloadIfFileExist.Style.GradientAngle = 90;
            this.panelDownloadIfFileExist.TabIndex = 99;
            this.panelDownloadIfFileExist.Click += new System.EventHandler(this.ConfigDownload_Click);
            // 
            // checkBoxDownloadOverWrite
            // 
            this.checkBoxDownloadOverWrite.AutoSize = true;
            this.checkBoxDownloadOverWrite.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxDownloadOverWrite.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxDownloadOverWrite.Location = new System.Drawing.Point(3, 25);
            this.checkBoxDownloadOverWrite.Name = "checkBoxDownloadOverWrite";
            this.checkBoxDownloadOverWrite.Size = new System.Drawing.Size(51, 18);
            this.checkBoxDownloadOverWrite.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxDownloadOverWrite.TabIndex = 9;
            this.checkBoxDownloadOverWrite.Text = "覆盖";
            this.checkBoxDownloadOverWrite.Click += new System.EventHandler(this.ConfigDownload_Click);
            // 
            // checkBoxDownloadRename
            // 
            this.checkBoxDownloadRename.AutoSize = true;
            this.checkBoxDownloadRename.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxDownloadRename.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxDownloadRename.Location = new System.Drawing.Point(3, 3);
            this.checkBoxDownloadRename.Name = "checkBoxDownloadRename";
            this.checkBoxDownloadRename.Size = new System.Drawing.Size(144, 18);
            this.checkBoxDownloadRename.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxDownloadRename.TabIndex = 8;
            this.checkBoxDownloadRename.Text = "重命名（+时间格式）";
            this.checkBoxDownloadRename.Click += new System.EventHandler(this.ConfigDownload_Click);
            // 
            // lblDownloadSaveAsMode
            // 
            this.lblDownloadSaveAsMode.AutoSize = true;
            this.lblDownloadSaveAsMode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDownloadSaveAsMode.Location = new System.Drawing.Point(30, 30);
            this.lblDownloadSaveAsMode.Name = "lblDownloadSaveAsMode";
            this.lblDownloadSaveAsMode.Size = new System.Drawing.Size(155, 18);
            this.lblDownloadSaveAsMode.TabIndex = 100;
            this.lblDownloadSaveAsMode.Text = "数据另存为文件命名模式：";
            this.lblDownloadSaveAsMode.Click += new System.EventHandler(this.ConfigDownload_Click);
            // 
            // lblDownloadIfFileExist
            // 
            this.lblDownloadIfFileExist.AutoSize = true;
            this.lblDownloadIfFileExist.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDownloadIfFileExist.Location = new System.Drawing.Point(30, 513);
            this.lblDownloadIfFileExist.Name = "lblDownloadIfFileExist";
            this.lblDownloadIfFileExist.Size = new System.Drawing.Size(81, 18);
            this.lblDownloadIfFileExist.TabIndex = 98;
            this.lblDownloadIfFileExist.Text = "若文件存在：";
            this.lblDownloadIfFileExist.Click += new System.EventHandler(this.ConfigDownload_Click);
            // 
            // panelDownloadSaveAsFileType
            // 
            this.panelDownloadSaveAsFileType.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelDownloadSaveAsFileType.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelDownloadSaveAsFileType.Controls.Add(this.panelSaveAsFileNameLine);
            this.panelDownloadSaveAsFileType.Controls.Add(this.btnDown);
            this.panelDownloadSaveAsFileType.Controls.Add(this.btnUp);
            this.panelDownloadSaveAsFileType.Controls.Add(this.dataGridViewFileName);
            this.panelDownloadSaveAsFileType.Controls.Add(this.cbFileNameCustom);
            this.panelDownloadSaveAsFileType.Controls.Add(this.txtFileNameCustom);
            this.panelDownloadSaveAsFileType.Controls.Add(this.checkBoxDownloadSaveAsStepFileName);
            this.panelDownloadSaveAsFileType.Controls.Add(this.checkBoxDownloadSaveAsRemark);
            this.panelDownloadSaveAsFileType.Controls.Add(this.checkBoxDownloadSaveAsBarcode);
            this.panelDownloadSaveAsFileType.Controls.Add(this.checkBoxDownloadSaveAsTestID);
            this.panelDownloadSaveAsFileType.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDownloadSaveAsFileType.Location = new System.Drawing.Point(45, 125);
            this.panelDownloadSaveAsFileType.Name = "panelDownloadSaveAsFileType";
            this.panelDownloadSaveAsFileType.Size = new System.Drawing.Size(503, 382);
            this.panelDownloadSaveAsFileType.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDownloadSaveAsFileType.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelDownloadSaveAsFileType.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelDownloadSaveAsFileType.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelDownloadSaveAsFileType.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDownloadSaveAsFileType.Style.GradientAngle = 90;
            this.panelDownloadSaveAsFileType.TabIndex = 95;
            this.panelDownloadSaveAsFileType.Click += new System.EventHandler(this.ConfigDownload_Click);
            // 
            // panelSaveAsFileNameLine
            // 
            this.panelSaveAsFileNameLine.Controls.Add(this.cbDownLine);
            this.panelSaveAsFileNameLine.Controls.Add(this.cbMiddleLine);
            this.panelSaveAsFileNameLine.Enabled = false;
            this.panelSaveAsFileNameLine.Location = new System.Drawing.Point(9, 326);
            this.panelSaveAsFileNameLine.Name = "panelSaveAsFileNameLine";
            this.panelSaveAsFileNameLine.Size = new System.Drawing.Size(365, 49);
            this.panelSaveAsFileNameLine.TabIndex = 84;
            // 
            // cbDownLine
            // 
            this.cbDownLine.AutoSize = true;
            this.cbDownLine.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbDownLine.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.cbDownLine.Location = new System.Drawing.Point(12, 28);
            this.cbDownLine.Name = "cbDownLine";
            this.cbDownLine.Size = new System.Drawing.Size(101, 18);
            this.cbDownLine.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbDownLine.TabIndex = 15;
            this.cbDownLine.Text = "下划线间隔符";
            this.cbDownLine.CheckedChanged += new System.EventHandler(this.cbMiddleLine_CheckedChanged);
            // 
            // cbMiddleLine
            // 
            this.cbMiddleLine.AutoSize = true;
            this.cbMiddleLine.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbMiddleLine.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.cbMiddleLine.Location = new System.Drawing.Point(12, 4);
            this.cbMiddleLine.Name = "cbMiddleLine";
            this.cbMiddleLine.Size = new System.Drawing.Size(101, 18);
            this.cbMiddleLine.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbMiddleLine.TabIndex = 14;
            this.cbMiddleLine.Text = "中划线间隔符";
            this.cbMiddleLine.CheckedChanged += new System.EventHandler(this.cbMiddleLine_CheckedChanged);
            // 
            // btnDown
            // 
            this.btnDown.Enabled = false;
            this.btnDown.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnDown.Location = new System.Drawing.Point(336, 228);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(55, 23);
            this.btnDown.TabIndex = 82;
            this.btnDown.Text = "↓";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Enabled = false;
            this.btnUp.ForeColor = System.Drawing.Color.FromArgb(40, 40, 122);
            this.btnUp.Location = new System.Drawing.Point(336, 199);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(55, 23);
            this.btnUp.TabIndex = 81;
            this.btnUp.Text = "↑";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // dataGridViewFileName
            // 
            this.dataGridViewFileName.AllowUserToAddRows = false;
            this.dataGridViewFileName.AllowUserToDeleteRows = false;
            this.dataGridViewFileName.AllowUserToResizeRows = false;
            this.dataGridViewFileName.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dataGridViewFileName.bIntervalColor = false;
            this.dataGridViewFileName.bNeedDisableGray = false;
            this.dataGridViewFileName.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFileName.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            headerCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F);
            headerCellStyle.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFileName.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dataGridViewFileName.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewFileName.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheck,
            this.colParam});
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F);
            defaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            defaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            defaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewFileName.DefaultCellStyle = defaultCellStyle;
            this.dataGridViewFileName.Enabled = false;
            this.dataGridViewFileName.EnableHeadersVisualStyles = false;
            this.dataGridViewFileName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewFileName.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewFileName.Location = new System.Drawing.Point(24, 122);
            this.dataGridViewFileName.MultiSelect = false;
            this.dataGridViewFileName.Name = "dataGridViewFileName";
            this.dataGridViewFileName.ReDrawHead = false;
            this.dataGridViewFileName.RowHeadersVisible = false;
            this.dataGridViewFileName.RowTemplate.Height = 23;
            this.dataGridViewFileName.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewFileName.Size = new System.Drawing.Size(308, 202);
            this.dataGridViewFileName.TabIndex = 14;
            this.dataGridViewFileName.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewFileName_CellValueChanged);
            this.dataGridViewFileName.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewFileName_CurrentCellDirtyStateChanged);
            this.dataGridViewFileName.SelectionChanged += new System.EventHandler(this.dataGridViewFileName_SelectionChanged);
            // 
            // colCheck
            // 
            this.colCheck.HeaderText = "选择";
            this.colCheck.Name = "colCheck";
            this.colCheck.Width = 60;
            // 
            // colParam
            // 
            this.colParam.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colParam.HeaderText = "参数";
            this.colParam.Name = "colParam";
            this.colParam.ReadOnly = true;
            this.colParam.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colParam.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cbFileNameCustom
            // 
            this.cbFileNameCustom.AutoSize = true;
            this.cbFileNameCustom.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbFileNameCustom.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.cbFileNameCustom.Location = new System.Drawing.Point(4, 95);
            this.cbFileNameCustom.Name = "cbFileNameCustom";
            this.cbFileNameCustom.Size = new System.Drawing.Size(64, 18);
            this.cbFileNameCustom.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbFileNameCustom.TabIndex = 13;
            this.cbFileNameCustom.Text = "自定义";
            this.cbFileNameCustom.CheckedChanged += new System.EventHandler(this.cbFileNameCustom_CheckedChanged);
            // 
            // txtFileNameCustom
            // 
            this.txtFileNameCustom.Location = new System.Drawing.Point(88, 94);
            this.txtFileNameCustom.Name = "txtFileNameCustom";
            this.txtFileNameCustom.ReadOnly = true;
            this.txtFileNameCustom.Size = new System.Drawing.Size(303, 21);
            this.txtFileNameCustom.TabIndex = 12;
            // 
            // checkBoxDownloadSaveAsStepFileName
            // 
            this.checkBoxDownloadSaveAsStepFileName.AutoSize = true;
            this.checkBoxDownloadSaveAsStepFileName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxDownloadSaveAsStepFileName.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxDownloadSaveAsStepFileName.Location = new System.Drawing.Point(4, 72);
            this.checkBoxDownloadSaveAsStepFileName.Name = "checkBoxDownloadSaveAsStepFileName";
            this.checkBoxDownloadSaveAsStepFileName.Size = new System.Drawing.Size(298, 18);
            this.checkBoxDownloadSaveAsStepFileName.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxDownloadSaveAsStepFileName.TabIndex = 11;
            this.checkBoxDownloadSaveAsStepFileName.Text = "按工步文件名-设备号-单元号-通道号-测试ID命名";
            this.checkBoxDownloadSaveAsStepFileName.Click += new System.EventHandler(this.ConfigDownload_Click);
            // 
            // checkBoxDownloadSaveAsRemark
            // 
            this.checkBoxDownloadSaveAsRemark.AutoSize = true;
            this.checkBoxDownloadSaveAsRemark.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxDownloadSaveAsRemark.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxDownloadSaveAsRemark.Location = new System.Drawing.Point(3, 49);
            this.checkBoxDownloadSaveAsRemark.Name = "checkBoxDownloadSaveAsRemark";
            this.checkBoxDownloadSaveAsRemark.Size = new System.Drawing.Size(261, 18);
            this.checkBoxDownloadSaveAsRemark.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxDownloadSaveAsRemark.TabIndex = 10;
            this.checkBoxDownloadSaveAsRemark.Text = "按备注-设备号-单元号-通道号-测试ID命名";
            this.checkBoxDownloadSaveAsRemark.Click += new System.EventHandler(this.ConfigDownload_Click);
            // 
            // checkBoxDownloadSaveAsBarcode
            // 
            this.checkBoxDownloadSaveAsBarcode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxDownloadSaveAsBarcode.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxDownloadSaveAsBarcode.Location = new System.Drawing.Point(3, 26);
            this.checkBoxDownloadSaveAsBarcode.Name = "checkBoxDownloadSaveAsBarcode";
            this.checkBoxDownloadSaveAsBarcode.Size = new System.Drawing.Size(484, 18);
            this.checkBoxDownloadSaveAsBarcode.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxDownloadSaveAsBarcode.TabIndex = 9;
            this.checkBoxDownloadSaveAsBarcode.Text = "有条码则按条码命名，无条码按设备号-单元号-通道号-测试ID命名";
            this.checkBoxDownloadSaveAsBarcode.Click += new System.EventHandler(this.ConfigDownload_Click);
            // 
            // checkBoxDownloadSaveAsTestID
            // 
            this.checkBoxDownloadSaveAsTestID.AutoSize = true;
            this.checkBoxDownloadSaveAsTestID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxDownloadSaveAsTestID.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxDownloadSaveAsTestID.Location = new System.Drawing.Point(3, 3);
            this.checkBoxDownloadSaveAsTestID.Name = "checkBoxDownloadSaveAsTestID";
            this.checkBoxDownloadSaveAsTestID.Size = new System.Drawing.Size(230, 18);
            this.checkBoxDownloadSaveAsTestID.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxDownloadSaveAsTestID.TabIndex = 8;
            this.checkBoxDownloadSaveAsTestID.Text = "按设备号-单元号-通道号-测试ID命名";
            this.checkBoxDownloadSaveAsTestID.Click += new System.EventHandler(this.ConfigDownload_Click);
            // 
            // lblDownloadSaveAsFileType
            // 
            this.lblDownloadSaveAsFileType.AutoSize = true;
            this.lblDownloadSaveAsFileType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDownloadSaveAsFileType.Location = new System.Drawing.Point(30, 107);
            this.lblDownloadSaveAsFileType.Name = "lblDownloadSaveAsFileType";
            this.lblDownloadSaveAsFileType.Size = new System.Drawing.Size(155, 18);
            this.lblDownloadSaveAsFileType.TabIndex = 94;
            this.lblDownloadSaveAsFileType.Text = "数据另存为文件命名格式：";
            this.lblDownloadSaveAsFileType.Click += new System.EventHandler(this.ConfigDownload_Click);
            // 
            // lblDownload
            // 
            this.lblDownload.AutoSize = true;
            this.lblDownload.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDownload.Location = new System.Drawing.Point(5, 11);
            this.lblDownload.Name = "lblDownload";
            this.lblDownload.Size = new System.Drawing.Size(56, 18);
            this.lblDownload.TabIndex = 93;
            this.lblDownload.Text = "数据下载";
            this.lblDownload.Click += new System.EventHandler(this.ConfigDownload_Click);
            // 
            // ConfigDownload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 592);
            this.Controls.Add(this.panellblDownloadSaveAsMode);
            this.Controls.Add(this.panelDownloadIfFileExist);
            this.Controls.Add(this.lblDownloadSaveAsMode);
            this.Controls.Add(this.lblDownloadIfFileExist);
            this.Controls.Add(this.panelDownloadSaveAsFileType);
            this.Controls.Add(this.lblDownloadSaveAsFileType);
            this.Controls.Add(this.lblDownload);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ConfigDownload";
            this.Text = "ConfigDownload";
            this.Click += new System.EventHandler(this.ConfigDownload_Click);
            this.panellblDownloadSaveAsMode.ResumeLayout(false);
            this.panellblDownloadSaveAsMode.PerformLayout();
            this.panelDownloadIfFileExist.ResumeLayout(false);
            this.panelDownloadIfFileExist.PerformLayout();
            this.panelDownloadSaveAsFileType.ResumeLayout(false);
            this.panelDownloadSaveAsFileType.PerformLayout();
            this.panelSaveAsFileNameLine.ResumeLayout(false);
            this.panelSaveAsFileNameLine.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFileName)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevComponents.DotNetBar.PanelEx panellblDownloadSaveAsMode;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxlblDownloadSaveAsCustom;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxlblDownloadSaveAsDefault;
        private DevComponents.DotNetBar.PanelEx panelDownloadIfFileExist;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxDownloadOverWrite;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxDownloadRename;
        private DevComponents.DotNetBar.LabelX lblDownloadSaveAsMode;
        private DevComponents.DotNetBar.LabelX lblDownloadIfFileExist;
        private DevComponents.DotNetBar.PanelEx panelDownloadSaveAsFileType;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxDownloadSaveAsStepFileName;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxDownloadSaveAsRemark;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxDownloadSaveAsBarcode;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxDownloadSaveAsTestID;
        private DevComponents.DotNetBar.LabelX lblDownloadSaveAsFileType;
        private DevComponents.DotNetBar.LabelX lblDownload;
        private System.Windows.Forms.TextBox txtFileNameCustom;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbFileNameCustom;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private CommonCtrl.DataGridViewNF dataGridViewFileName;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbDownLine;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbMiddleLine;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colParam;
        private System.Windows.Forms.Panel panelSaveAsFileNameLine;
    }
}
