namespace BTS.MiniCell352.Config
{
    partial class AutoLineConfigDevRes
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoLineConfigDevRes));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grpAbnormalAlarm = new CommonCtrl.GroupBoxExBorder();
            this.txtMESCountUpper = new CommonCtrl.LimitTextBox();
            this.txtIntervalTime = new CommonCtrl.LimitTextBox();
            this.lblMESCountUpperUnit = new System.Windows.Forms.Label();
            this.ckbAbnormalAlarms = new System.Windows.Forms.CheckBox();
            this.lblIntervalTimeUnit = new System.Windows.Forms.Label();
            this.lblIntervalTime = new System.Windows.Forms.Label();
            this.lblMESCountUpper = new System.Windows.Forms.Label();
            this.dataGridViewRes = new CommonCtrl.DataGridViewNF();
            this.DeviceID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ResNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemAutoAddRes = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemDel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTipDevRes = new System.Windows.Forms.ToolTip(this.components);
            this.dataGridViewStation = new CommonCtrl.DataGridViewNF();
            this.colStationDev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStationLayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button1 = new System.Windows.Forms.Button();
            this.dataGridViewProcessStation = new CommonCtrl.DataGridViewNF();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpAbnormalAlarm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRes)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProcessStation)).BeginInit();
            this.SuspendLayout();
            // 
            // grpAbnormalAlarm
            // 
            this.grpAbnormalAlarm.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.grpAbnormalAlarm.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grpAbnormalAlarm.Controls.Add(this.txtMESCountUpper);
            this.grpAbnormalAlarm.Controls.Add(this.txtIntervalTime);
            this.grpAbnormalAlarm.Controls.Add(this.lblMESCountUpperUnit);
            this.grpAbnormalAlarm.Controls.Add(this.ckbAbnormalAlarms);
            this.grpAbnormalAlarm.Controls.Add(this.lblIntervalTimeUnit);
            this.grpAbnormalAlarm.Controls.Add(this.lblIntervalTime);
            this.grpAbnormalAlarm.Controls.Add(this.lblMESCountUpper);
            this.grpAbnormalAlarm.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.grpAbnormalAlarm.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.grpAbnormalAlarm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.grpAbnormalAlarm.Location = new System.Drawing.Point(12, 229);
            this.grpAbnormalAlarm.Name = "grpAbnormalAlarm";
            this.grpAbnormalAlarm.Size = new System.Drawing.Size(409, 77);
            this.grpAbnormalAlarm.TabIndex = 7;
            this.grpAbnormalAlarm.TabStop = false;
            this.grpAbnormalAlarm.Visible = false;
            // 
            // txtMESCountUpper
            // 
            this.txtMESCountUpper.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtMESCountUpper.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMESCountUpper.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtMESCountUpper.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtMESCountUpper.Location = new System.Drawing.Point(136, 47);
            this.txtMESCountUpper.Max = 50000D;
            this.txtMESCountUpper.Min = 1D;
            this.txtMESCountUpper.Name = "txtMESCountUpper";
            this.txtMESCountUpper.Size = new System.Drawing.Size(57, 23);
            this.txtMESCountUpper.TabIndex = 27;
            this.txtMESCountUpper.Text = "3";
            this.txtMESCountUpper.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtMESCountUpper.TextEncode")));
            this.txtMESCountUpper.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            // 
            // txtIntervalTime
            // 
            this.txtIntervalTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtIntervalTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIntervalTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtIntervalTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtIntervalTime.Location = new System.Drawing.Point(136, 20);
            this.txtIntervalTime.Max = 999999D;
            this.txtIntervalTime.Min = 1D;
            this.txtIntervalTime.Name = "txtIntervalTime";
            this.txtIntervalTime.Size = new System.Drawing.Size(57, 23);
            this.txtIntervalTime.TabIndex = 26;
            this.txtIntervalTime.Text = "11";
            this.txtIntervalTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtIntervalTime.TextEncode")));
            this.txtIntervalTime.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // lblMESCountUpperUnit
            // 
            this.lblMESCountUpperUnit.AutoSize = true;
            this.lblMESCountUpperUnit.Location = new System.Drawing.Point(200, 49);
            this.lblMESCountUpperUnit.Name = "lblMESCountUpperUnit";
            this.lblMESCountUpperUnit.Size = new System.Drawing.Size(20, 17);
            this.lblMESCountUpperUnit.TabIndex = 7;
            this.lblMESCountUpperUnit.Text = "次";
            // 
            // ckbAbnormalAlarms
            // 
            this.ckbAbnormalAlarms.AutoSize = true;
            this.ckbAbnormalAlarms.Location = new System.Drawing.Point(8, 0);
            this.ckbAbnormalAlarms.Name = "ckbAbnormalAlarms";
            this.ckbAbnormalAlarms.Size = new System.Drawing.Size(135, 21);
            this.ckbAbnormalAlarms.TabIndex = 6;
            this.ckbAbnormalAlarms.Text = "MES异常告警--启用";
            this.ckbAbnormalAlarms.UseVisualStyleBackColor = true;
            this.ckbAbnormalAlarms.CheckedChanged += new System.EventHandler(this.ckbAbnormalAlarms_CheckedChanged);
            // 
            // lblIntervalTimeUnit
            // 
            this.lblIntervalTimeUnit.AutoSize = true;
            this.lblIntervalTimeUnit.Location = new System.Drawing.Point(200, 23);
            this.lblIntervalTimeUnit.Name = "lblIntervalTimeUnit";
            this.lblIntervalTimeUnit.Size = new System.Drawing.Size(14, 17);
            this.lblIntervalTimeUnit.TabIndex = 4;
            this.lblIntervalTimeUnit.Text = "s";
            // 
            // lblIntervalTime
            // 
            this.lblIntervalTime.AutoSize = true;
            this.lblIntervalTime.Location = new System.Drawing.Point(6, 23);
            this.lblIntervalTime.Name = "lblIntervalTime";
            this.lblIntervalTime.Size = new System.Drawing.Size(106, 17);
            this.lblIntervalTime.TabIndex = 3;
            this.lblIntervalTime.Text = "调用MES间隔时间";
            // 
            // lblMESCountUpper
            // 
            this.lblMESCountUpper.AutoSize = true;
            this.lblMESCountUpper.Location = new System.Drawing.Point(6, 49);
            this.lblMESCountUpper.Name = "lblMESCountUpper";
            this.lblMESCountUpper.Size = new System.Drawing.Size(130, 17);
            this.lblMESCountUpper.TabIndex = 1;
            this.lblMESCountUpper.Text = "调用MES异常次数上限";
            // 
            // dataGridViewRes
            // 
            this.dataGridViewRes.AllowUserToResizeRows = false;
            this.dataGridViewRes.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewRes.bIntervalColor = false;
            this.dataGridViewRes.bNeedDisableGray = false;
            this.dataGridViewRes.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRes.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRes.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewRes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DeviceID,
            this.ResNo});
            this.dataGridViewRes.ContextMenuStrip = this.contextMenuStrip2;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewRes.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewRes.EnableHeadersVisualStyles = false;
            this.dataGridViewRes.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewRes.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewRes.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewRes.Name = "dataGridViewRes";
            this.dataGridViewRes.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRes.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewRes.RowHeadersVisible = false;
            this.dataGridViewRes.RowTemplate.Height = 23;
            this.dataGridViewRes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewRes.Size = new System.Drawing.Size(409, 211);
            this.dataGridViewRes.TabIndex = 6;
            this.dataGridViewRes.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewRes_CellValueChanged);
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
            this.ResNo.HeaderText = "资源号";
            this.ResNo.Name = "ResNo";
            this.ResNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemAutoAddRes,
            this.ToolStripMenuItemDel});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(125, 48);
            // 
            // ToolStripMenuItemAutoAddRes
            // 
            this.ToolStripMenuItemAutoAddRes.Name = "ToolStripMenuItemAutoAddRes";
            this.ToolStripMenuItemAutoAddRes.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItemAutoAddRes.Text = "自动添加";
            this.ToolStripMenuItemAutoAddRes.ToolTipText = "针对首行有效";
            this.ToolStripMenuItemAutoAddRes.Click += new System.EventHandler(this.ToolStripMenuItemAutoAddRes_Click);
            // 
            // ToolStripMenuItemDel
            // 
            this.ToolStripMenuItemDel.Name = "ToolStripMenuItemDel";
            this.ToolStripMenuItemDel.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItemDel.Text = "删除";
            this.ToolStripMenuItemDel.Click += new System.EventHandler(this.ToolStripMenuItemDel_Click);
            // 
            // toolTipDevRes
            // 
            this.toolTipDevRes.IsBalloon = true;
            // 
            // dataGridViewStation
            // 
            this.dataGridViewStation.AllowUserToResizeRows = false;
            this.dataGridViewStation.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewStation.bIntervalColor = false;
            this.dataGridViewStation.bNeedDisableGray = false;
            this.dataGridViewStation.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewStation.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewStation.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewStation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewStation.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colStationDev,
            this.colStationLayer,
            this.colStation});
            this.dataGridViewStation.ContextMenuStrip = this.contextMenuStrip2;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewStation.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewStation.EnableHeadersVisualStyles = false;
            this.dataGridViewStation.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewStation.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewStation.Location = new System.Drawing.Point(12, 312);
            this.dataGridViewStation.Name = "dataGridViewStation";
            this.dataGridViewStation.ReDrawHead = false;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewStation.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewStation.RowHeadersVisible = false;
            this.dataGridViewStation.RowTemplate.Height = 23;
            this.dataGridViewStation.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewStation.Size = new System.Drawing.Size(409, 199);
            this.dataGridViewStation.TabIndex = 8;
            this.dataGridViewStation.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewStation_CellValueChanged);
            // 
            // colStationDev
            // 
            this.colStationDev.HeaderText = "设备号";
            this.colStationDev.Name = "colStationDev";
            this.colStationDev.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colStationDev.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStationDev.Width = 120;
            // 
            // colStationLayer
            // 
            this.colStationLayer.HeaderText = "层号";
            this.colStationLayer.Name = "colStationLayer";
            this.colStationLayer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colStation
            // 
            this.colStation.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colStation.HeaderText = "工位";
            this.colStation.Name = "colStation";
            this.colStation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Red;
            this.button1.Location = new System.Drawing.Point(157, 733);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 9;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Visible = false;
            // 
            // dataGridViewProcessStation
            // 
            this.dataGridViewProcessStation.AllowUserToResizeRows = false;
            this.dataGridViewProcessStation.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewProcessStation.bIntervalColor = false;
            this.dataGridViewProcessStation.bNeedDisableGray = false;
            this.dataGridViewProcessStation.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewProcessStation.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle7.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewProcessStation.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewProcessStation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewProcessStation.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn3});
            this.dataGridViewProcessStation.ContextMenuStrip = this.contextMenuStrip2;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewProcessStation.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewProcessStation.EnableHeadersVisualStyles = false;
            this.dataGridViewProcessStation.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewProcessStation.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewProcessStation.Location = new System.Drawing.Point(12, 517);
            this.dataGridViewProcessStation.Name = "dataGridViewProcessStation";
            this.dataGridViewProcessStation.ReDrawHead = false;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewProcessStation.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewProcessStation.RowHeadersVisible = false;
            this.dataGridViewProcessStation.RowTemplate.Height = 23;
            this.dataGridViewProcessStation.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewProcessStation.Size = new System.Drawing.Size(409, 199);
            this.dataGridViewProcessStation.TabIndex = 10;
            this.dataGridViewProcessStation.Visible = false;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "工序";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 120;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.HeaderText = "工位";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // AutoLineConfigDevRes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(433, 560);
            this.Controls.Add(this.dataGridViewStation);
            this.Controls.Add(this.grpAbnormalAlarm);
            this.Controls.Add(this.dataGridViewRes);
            this.Controls.Add(this.dataGridViewProcessStation);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoLineConfigDevRes";
            this.Text = "AutoLineDevRes";
            this.grpAbnormalAlarm.ResumeLayout(false);
            this.grpAbnormalAlarm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRes)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProcessStation)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private CommonCtrl.LimitTextBox txtMESCountUpper;
        private CommonCtrl.LimitTextBox txtIntervalTime;
        private System.Windows.Forms.Label lblMESCountUpperUnit;
        private System.Windows.Forms.CheckBox ckbAbnormalAlarms;
        private System.Windows.Forms.Label lblIntervalTimeUnit;
        private System.Windows.Forms.Label lblIntervalTime;
        private System.Windows.Forms.Label lblMESCountUpper;
        private CommonCtrl.DataGridViewNF dataGridViewRes;
        private System.Windows.Forms.DataGridViewTextBoxColumn DeviceID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ResNo;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemAutoAddRes;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDel;
        private System.Windows.Forms.ToolTip toolTipDevRes;
        private CommonCtrl.DataGridViewNF dataGridViewStation;
        private CommonCtrl.GroupBoxExBorder grpAbnormalAlarm;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStationDev;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStationLayer;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStation;
        private System.Windows.Forms.Button button1;
        private CommonCtrl.DataGridViewNF dataGridViewProcessStation;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
    }
}
