namespace BTS.MiniCell352.Config
{
    partial class AutoLineConfigDevRamak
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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoLineConfigDevRamak));
            this.dataGridViewDevRemark = new CommonCtrl.DataGridViewNF();
            this.DeviceID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ResNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupDevRemark = new CommonCtrl.GroupBoxExBorder();
            this.groupHttpIp = new CommonCtrl.GroupBoxExBorder();
            this.dataGridViewAdder = new CommonCtrl.DataGridViewNF();
            this.Interface = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Url = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripDel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBoxExBorder1 = new CommonCtrl.GroupBoxExBorder();
            this.ckbPrintThrowMsg = new System.Windows.Forms.CheckBox();
            this.txtMachineNum = new CommonCtrl.LimitTextBox();
            this.txtMachineType = new CommonCtrl.LimitTextBox();
            this.lblMachineNum = new System.Windows.Forms.Label();
            this.lblMachineType = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBoxExBorder2 = new CommonCtrl.GroupBoxExBorder();
            this.radioBtnF = new System.Windows.Forms.RadioButton();
            this.radiobtnZ = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.ckbPrintThrowMsg2 = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDevRemark)).BeginInit();
            this.groupDevRemark.SuspendLayout();
            this.groupHttpIp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAdder)).BeginInit();
            this.contextMenuStripDel.SuspendLayout();
            this.groupBoxExBorder1.SuspendLayout();
            this.groupBoxExBorder2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewDevRemark
            // 
            this.dataGridViewDevRemark.AllowUserToResizeRows = false;
            this.dataGridViewDevRemark.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewDevRemark.bIntervalColor = false;
            this.dataGridViewDevRemark.bNeedDisableGray = false;
            this.dataGridViewDevRemark.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDevRemark.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDevRemark.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewDevRemark.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDevRemark.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DeviceID,
            this.ResNo});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDevRemark.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewDevRemark.EnableHeadersVisualStyles = false;
            this.dataGridViewDevRemark.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewDevRemark.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewDevRemark.Location = new System.Drawing.Point(6, 22);
            this.dataGridViewDevRemark.Name = "dataGridViewDevRemark";
            this.dataGridViewDevRemark.ReDrawHead = false;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDevRemark.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewDevRemark.RowHeadersVisible = false;
            this.dataGridViewDevRemark.RowTemplate.Height = 23;
            this.dataGridViewDevRemark.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewDevRemark.Size = new System.Drawing.Size(409, 211);
            this.dataGridViewDevRemark.TabIndex = 7;
            this.dataGridViewDevRemark.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDevRemark_CellValueChanged);
            // 
            // DeviceID
            // 
            this.DeviceID.HeaderText = "设备号";
            this.DeviceID.Name = "DeviceID";
            this.DeviceID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.DeviceID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DeviceID.Width = 120;
            // 
            // ResNo
            // 
            this.ResNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ResNo.HeaderText = "设备别名";
            this.ResNo.Name = "ResNo";
            this.ResNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // groupDevRemark
            // 
            this.groupDevRemark.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupDevRemark.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupDevRemark.Controls.Add(this.dataGridViewDevRemark);
            this.groupDevRemark.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupDevRemark.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupDevRemark.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.groupDevRemark.Location = new System.Drawing.Point(0, 12);
            this.groupDevRemark.Name = "groupDevRemark";
            this.groupDevRemark.Size = new System.Drawing.Size(420, 245);
            this.groupDevRemark.TabIndex = 56;
            this.groupDevRemark.TabStop = false;
            this.groupDevRemark.Text = "设备别名设置";
            // 
            // groupHttpIp
            // 
            this.groupHttpIp.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupHttpIp.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupHttpIp.Controls.Add(this.dataGridViewAdder);
            this.groupHttpIp.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupHttpIp.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupHttpIp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.groupHttpIp.Location = new System.Drawing.Point(7, 263);
            this.groupHttpIp.Name = "groupHttpIp";
            this.groupHttpIp.Size = new System.Drawing.Size(413, 152);
            this.groupHttpIp.TabIndex = 57;
            this.groupHttpIp.TabStop = false;
            this.groupHttpIp.Text = "接口地址";
            // 
            // dataGridViewAdder
            // 
            this.dataGridViewAdder.AllowUserToAddRows = false;
            this.dataGridViewAdder.AllowUserToDeleteRows = false;
            this.dataGridViewAdder.AllowUserToResizeRows = false;
            this.dataGridViewAdder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridViewAdder.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewAdder.bIntervalColor = false;
            this.dataGridViewAdder.bNeedDisableGray = false;
            this.dataGridViewAdder.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAdder.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle8.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAdder.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewAdder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAdder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Interface,
            this.Url});
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewAdder.DefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewAdder.EnableHeadersVisualStyles = false;
            this.dataGridViewAdder.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewAdder.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewAdder.Location = new System.Drawing.Point(6, 22);
            this.dataGridViewAdder.Name = "dataGridViewAdder";
            this.dataGridViewAdder.ReDrawHead = false;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAdder.RowHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewAdder.RowHeadersVisible = false;
            this.dataGridViewAdder.RowTemplate.Height = 23;
            this.dataGridViewAdder.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewAdder.Size = new System.Drawing.Size(401, 124);
            this.dataGridViewAdder.TabIndex = 8;
            // 
            // Interface
            // 
            this.Interface.HeaderText = "接口";
            this.Interface.Name = "Interface";
            this.Interface.ReadOnly = true;
            this.Interface.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Interface.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Interface.Width = 120;
            // 
            // Url
            // 
            this.Url.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Url.HeaderText = "URL";
            this.Url.Name = "Url";
            this.Url.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStripDel
            // 
            this.contextMenuStripDel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem});
            this.contextMenuStripDel.Name = "contextMenuStripDel";
            this.contextMenuStripDel.Size = new System.Drawing.Size(101, 26);
            // 
            // ToolStripMenuItem
            // 
            this.ToolStripMenuItem.Name = "ToolStripMenuItem";
            this.ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.ToolStripMenuItem.Text = "删除";
            this.ToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // groupBoxExBorder1
            // 
            this.groupBoxExBorder1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupBoxExBorder1.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupBoxExBorder1.Controls.Add(this.ckbPrintThrowMsg);
            this.groupBoxExBorder1.Controls.Add(this.txtMachineNum);
            this.groupBoxExBorder1.Controls.Add(this.txtMachineType);
            this.groupBoxExBorder1.Controls.Add(this.lblMachineNum);
            this.groupBoxExBorder1.Controls.Add(this.lblMachineType);
            this.groupBoxExBorder1.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupBoxExBorder1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupBoxExBorder1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.groupBoxExBorder1.Location = new System.Drawing.Point(7, 421);
            this.groupBoxExBorder1.Name = "groupBoxExBorder1";
            this.groupBoxExBorder1.Size = new System.Drawing.Size(413, 117);
            this.groupBoxExBorder1.TabIndex = 58;
            this.groupBoxExBorder1.TabStop = false;
            this.groupBoxExBorder1.Text = "机器编号";
            // 
            // ckbPrintThrowMsg
            // 
            this.ckbPrintThrowMsg.AutoEllipsis = true;
            this.ckbPrintThrowMsg.Location = new System.Drawing.Point(12, 87);
            this.ckbPrintThrowMsg.Name = "ckbPrintThrowMsg";
            this.ckbPrintThrowMsg.Size = new System.Drawing.Size(371, 20);
            this.ckbPrintThrowMsg.TabIndex = 70;
            this.ckbPrintThrowMsg.Text = "打印上抛详细信息，导出对接BIS出问题时可勾选分析";
            this.ckbPrintThrowMsg.UseVisualStyleBackColor = true;
            // 
            // txtMachineNum
            // 
            this.txtMachineNum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtMachineNum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMachineNum.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtMachineNum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtMachineNum.Location = new System.Drawing.Point(92, 53);
            this.txtMachineNum.Name = "txtMachineNum";
            this.txtMachineNum.Size = new System.Drawing.Size(239, 23);
            this.txtMachineNum.TabIndex = 3;
            this.txtMachineNum.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtMachineNum.TextEncode")));
            // 
            // txtMachineType
            // 
            this.txtMachineType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtMachineType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMachineType.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtMachineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtMachineType.Location = new System.Drawing.Point(92, 19);
            this.txtMachineType.Name = "txtMachineType";
            this.txtMachineType.Size = new System.Drawing.Size(239, 23);
            this.txtMachineType.TabIndex = 2;
            this.txtMachineType.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtMachineType.TextEncode")));
            // 
            // lblMachineNum
            // 
            this.lblMachineNum.AutoSize = true;
            this.lblMachineNum.Location = new System.Drawing.Point(9, 56);
            this.lblMachineNum.Name = "lblMachineNum";
            this.lblMachineNum.Size = new System.Drawing.Size(56, 17);
            this.lblMachineNum.TabIndex = 1;
            this.lblMachineNum.Text = "机台号：";
            // 
            // lblMachineType
            // 
            this.lblMachineType.AutoSize = true;
            this.lblMachineType.Location = new System.Drawing.Point(9, 21);
            this.lblMachineType.Name = "lblMachineType";
            this.lblMachineType.Size = new System.Drawing.Size(68, 17);
            this.lblMachineType.TabIndex = 0;
            this.lblMachineType.Text = "机台类型：";
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Red;
            this.button1.Location = new System.Drawing.Point(65, 621);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 59;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Visible = false;
            // 
            // groupBoxExBorder2
            // 
            this.groupBoxExBorder2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupBoxExBorder2.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupBoxExBorder2.Controls.Add(this.radioBtnF);
            this.groupBoxExBorder2.Controls.Add(this.radiobtnZ);
            this.groupBoxExBorder2.Controls.Add(this.label2);
            this.groupBoxExBorder2.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupBoxExBorder2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupBoxExBorder2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.groupBoxExBorder2.Location = new System.Drawing.Point(7, 547);
            this.groupBoxExBorder2.Name = "groupBoxExBorder2";
            this.groupBoxExBorder2.Size = new System.Drawing.Size(413, 63);
            this.groupBoxExBorder2.TabIndex = 71;
            this.groupBoxExBorder2.TabStop = false;
            this.groupBoxExBorder2.Text = "机器编号";
            // 
            // radioBtnF
            // 
            this.radioBtnF.AutoSize = true;
            this.radioBtnF.Location = new System.Drawing.Point(198, 26);
            this.radioBtnF.Name = "radioBtnF";
            this.radioBtnF.Size = new System.Drawing.Size(50, 21);
            this.radioBtnF.TabIndex = 2;
            this.radioBtnF.TabStop = true;
            this.radioBtnF.Text = "负极";
            this.radioBtnF.UseVisualStyleBackColor = true;
            // 
            // radiobtnZ
            // 
            this.radiobtnZ.AutoSize = true;
            this.radiobtnZ.Location = new System.Drawing.Point(74, 26);
            this.radiobtnZ.Name = "radiobtnZ";
            this.radiobtnZ.Size = new System.Drawing.Size(50, 21);
            this.radiobtnZ.TabIndex = 1;
            this.radiobtnZ.TabStop = true;
            this.radiobtnZ.Text = "正极";
            this.radiobtnZ.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "极性：";
            // 
            // ckbPrintThrowMsg2
            // 
            this.ckbPrintThrowMsg2.AutoEllipsis = true;
            this.ckbPrintThrowMsg2.Location = new System.Drawing.Point(19, 616);
            this.ckbPrintThrowMsg2.Name = "ckbPrintThrowMsg2";
            this.ckbPrintThrowMsg2.Size = new System.Drawing.Size(371, 20);
            this.ckbPrintThrowMsg2.TabIndex = 71;
            this.ckbPrintThrowMsg2.Text = "打印上抛详细信息，导出对接BIS出问题时可勾选分析";
            this.ckbPrintThrowMsg2.UseVisualStyleBackColor = true;
            this.ckbPrintThrowMsg2.Visible = false;
            // 
            // AutoLineConfigDevRamak
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(433, 560);
            this.Controls.Add(this.ckbPrintThrowMsg2);
            this.Controls.Add(this.groupBoxExBorder2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBoxExBorder1);
            this.Controls.Add(this.groupHttpIp);
            this.Controls.Add(this.groupDevRemark);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoLineConfigDevRamak";
            this.Text = "AutoLineConfigDevRamak";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDevRemark)).EndInit();
            this.groupDevRemark.ResumeLayout(false);
            this.groupHttpIp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAdder)).EndInit();
            this.contextMenuStripDel.ResumeLayout(false);
            this.groupBoxExBorder1.ResumeLayout(false);
            this.groupBoxExBorder1.PerformLayout();
            this.groupBoxExBorder2.ResumeLayout(false);
            this.groupBoxExBorder2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private CommonCtrl.DataGridViewNF dataGridViewDevRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn DeviceID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ResNo;
        private CommonCtrl.GroupBoxExBorder groupDevRemark;
        private CommonCtrl.GroupBoxExBorder groupHttpIp;
        private CommonCtrl.DataGridViewNF dataGridViewAdder;
        private System.Windows.Forms.DataGridViewTextBoxColumn Interface;
        private System.Windows.Forms.DataGridViewTextBoxColumn Url;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripDel;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem;
        private CommonCtrl.GroupBoxExBorder groupBoxExBorder1;
        private System.Windows.Forms.Label lblMachineNum;
        private System.Windows.Forms.Label lblMachineType;
        private CommonCtrl.LimitTextBox txtMachineNum;
        private CommonCtrl.LimitTextBox txtMachineType;
        private System.Windows.Forms.CheckBox ckbPrintThrowMsg;
        private System.Windows.Forms.Button button1;
        private CommonCtrl.GroupBoxExBorder groupBoxExBorder2;
        private System.Windows.Forms.RadioButton radioBtnF;
        private System.Windows.Forms.RadioButton radiobtnZ;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox ckbPrintThrowMsg2;
    }
}
