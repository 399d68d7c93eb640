namespace BTS.MiniCell352.Config {
    partial class AutoLineConfigFTSLocatCfg {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gBoxFTSConfig = new CommonCtrl.GroupBoxExBorder();
            this.btnSetNcCode = new System.Windows.Forms.Button();
            this.lblSetNcCode = new System.Windows.Forms.Label();
            this.txtResource = new System.Windows.Forms.TextBox();
            this.lblFTSTimeOut = new System.Windows.Forms.Label();
            this.lblResource = new System.Windows.Forms.Label();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.lblUser = new System.Windows.Forms.Label();
            this.txtOperation = new System.Windows.Forms.TextBox();
            this.lblOperation = new System.Windows.Forms.Label();
            this.btnProcToOperaList = new System.Windows.Forms.Button();
            this.lblProcToOperaList = new System.Windows.Forms.Label();
            this.btnSetMesParam = new System.Windows.Forms.Button();
            this.lblSetMesParam = new System.Windows.Forms.Label();
            this.btnSetSerName = new System.Windows.Forms.Button();
            this.lblSerNameList = new System.Windows.Forms.Label();
            this.lblHouseCode = new System.Windows.Forms.Label();
            this.lblSysCode = new System.Windows.Forms.Label();
            this.lblMainVersion = new System.Windows.Forms.Label();
            this.lblFTSAppName = new System.Windows.Forms.Label();
            this.lblFTSServerIp = new System.Windows.Forms.Label();
            this.txtHouseCode = new System.Windows.Forms.TextBox();
            this.txtSysCode = new System.Windows.Forms.TextBox();
            this.txtTimeOut = new System.Windows.Forms.TextBox();
            this.txtMainVersion = new System.Windows.Forms.TextBox();
            this.txtFTSAppName = new System.Windows.Forms.TextBox();
            this.txtFTSServerIp = new System.Windows.Forms.TextBox();
            this.txtHeartBeatTime = new System.Windows.Forms.TextBox();
            this.lblHeartBeat = new System.Windows.Forms.Label();
            this.dGMapLocatTFS = new CommonCtrl.DataGridViewNF();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpBoxHeartBeat = new System.Windows.Forms.GroupBox();
            this.chkUseFTSHeartBeatLocStatus = new System.Windows.Forms.CheckBox();
            this.txtLocNoErrCycle = new System.Windows.Forms.TextBox();
            this.txtHeartBeatTimeLocStatus = new System.Windows.Forms.TextBox();
            this.lblLocNoErrCycle = new System.Windows.Forms.Label();
            this.lblHeartBeatLocStatus = new System.Windows.Forms.Label();
            this.chkUseFTSHeartBeat = new System.Windows.Forms.CheckBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuDeleteItems = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuDeleteAllItems = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gBoxLocationUtilization = new CommonCtrl.GroupBoxExBorder();
            this.txtUtilization = new System.Windows.Forms.TextBox();
            this.lblUtilization = new System.Windows.Forms.Label();
            this.chkUseLocationUtilization = new System.Windows.Forms.CheckBox();
            this.gBoxFTSConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGMapLocatTFS)).BeginInit();
            this.grpBoxHeartBeat.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.gBoxLocationUtilization.SuspendLayout();
            this.SuspendLayout();
            // 
            // gBoxFTSConfig
            // 
            this.gBoxFTSConfig.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.gBoxFTSConfig.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.gBoxFTSConfig.Controls.Add(this.btnSetNcCode);
            this.gBoxFTSConfig.Controls.Add(this.lblSetNcCode);
            this.gBoxFTSConfig.Controls.Add(this.txtResource);
            this.gBoxFTSConfig.Controls.Add(this.lblFTSTimeOut);
            this.gBoxFTSConfig.Controls.Add(this.lblResource);
            this.gBoxFTSConfig.Controls.Add(this.txtUser);
            this.gBoxFTSConfig.Controls.Add(this.lblUser);
            this.gBoxFTSConfig.Controls.Add(this.txtOperation);
            this.gBoxFTSConfig.Controls.Add(this.lblOperation);
            this.gBoxFTSConfig.Controls.Add(this.btnProcToOperaList);
            this.gBoxFTSConfig.Controls.Add(this.lblProcToOperaList);
            this.gBoxFTSConfig.Controls.Add(this.btnSetMesParam);
            this.gBoxFTSConfig.Controls.Add(this.lblSetMesParam);
            this.gBoxFTSConfig.Controls.Add(this.btnSetSerName);
            this.gBoxFTSConfig.Controls.Add(this.lblSerNameList);
            this.gBoxFTSConfig.Controls.Add(this.lblHouseCode);
            this.gBoxFTSConfig.Controls.Add(this.lblSysCode);
            this.gBoxFTSConfig.Controls.Add(this.lblMainVersion);
            this.gBoxFTSConfig.Controls.Add(this.lblFTSAppName);
            this.gBoxFTSConfig.Controls.Add(this.lblFTSServerIp);
            this.gBoxFTSConfig.Controls.Add(this.txtHouseCode);
            this.gBoxFTSConfig.Controls.Add(this.txtSysCode);
            this.gBoxFTSConfig.Controls.Add(this.txtTimeOut);
            this.gBoxFTSConfig.Controls.Add(this.txtMainVersion);
            this.gBoxFTSConfig.Controls.Add(this.txtFTSAppName);
            this.gBoxFTSConfig.Controls.Add(this.txtFTSServerIp);
            this.gBoxFTSConfig.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.gBoxFTSConfig.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gBoxFTSConfig.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.gBoxFTSConfig.Location = new System.Drawing.Point(12, 324);
            this.gBoxFTSConfig.Name = "gBoxFTSConfig";
            this.gBoxFTSConfig.Size = new System.Drawing.Size(409, 229);
            this.gBoxFTSConfig.TabIndex = 21;
            this.gBoxFTSConfig.TabStop = false;
            this.gBoxFTSConfig.Text = "FTS接口信息";
            // 
            // btnSetNcCode
            // 
            this.btnSetNcCode.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSetNcCode.Location = new System.Drawing.Point(301, 205);
            this.btnSetNcCode.Name = "btnSetNcCode";
            this.btnSetNcCode.Size = new System.Drawing.Size(75, 23);
            this.btnSetNcCode.TabIndex = 30;
            this.btnSetNcCode.Text = "设置";
            this.btnSetNcCode.Click += new System.EventHandler(this.btnSetNcCode_Click);
            // 
            // lblSetNcCode
            // 
            this.lblSetNcCode.AutoSize = true;
            this.lblSetNcCode.Location = new System.Drawing.Point(206, 210);
            this.lblSetNcCode.Name = "lblSetNcCode";
            this.lblSetNcCode.Size = new System.Drawing.Size(82, 17);
            this.lblSetNcCode.TabIndex = 29;
            this.lblSetNcCode.Text = "NcCode列表:";
            // 
            // txtResource
            // 
            this.txtResource.Location = new System.Drawing.Point(277, 146);
            this.txtResource.Name = "txtResource";
            this.txtResource.Size = new System.Drawing.Size(100, 23);
            this.txtResource.TabIndex = 28;
            // 
            // lblFTSTimeOut
            // 
            this.lblFTSTimeOut.AutoSize = true;
            this.lblFTSTimeOut.Location = new System.Drawing.Point(206, 119);
            this.lblFTSTimeOut.Name = "lblFTSTimeOut";
            this.lblFTSTimeOut.Size = new System.Drawing.Size(60, 17);
            this.lblFTSTimeOut.TabIndex = 27;
            this.lblFTSTimeOut.Text = "超时(ms):";
            // 
            // lblResource
            // 
            this.lblResource.AutoSize = true;
            this.lblResource.Location = new System.Drawing.Point(206, 150);
            this.lblResource.Name = "lblResource";
            this.lblResource.Size = new System.Drawing.Size(47, 17);
            this.lblResource.TabIndex = 27;
            this.lblResource.Text = "资源号:";
            // 
            // txtUser
            // 
            this.txtUser.Location = new System.Drawing.Point(277, 84);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(100, 23);
            this.txtUser.TabIndex = 26;
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Location = new System.Drawing.Point(206, 88);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(47, 17);
            this.lblUser.TabIndex = 25;
            this.lblUser.Text = "操作人:";
            // 
            // txtOperation
            // 
            this.txtOperation.Location = new System.Drawing.Point(83, 146);
            this.txtOperation.Name = "txtOperation";
            this.txtOperation.Size = new System.Drawing.Size(100, 23);
            this.txtOperation.TabIndex = 24;
            // 
            // lblOperation
            // 
            this.lblOperation.AutoSize = true;
            this.lblOperation.Location = new System.Drawing.Point(6, 150);
            this.lblOperation.Name = "lblOperation";
            this.lblOperation.Size = new System.Drawing.Size(47, 17);
            this.lblOperation.TabIndex = 23;
            this.lblOperation.Text = "操作号:";
            // 
            // btnProcToOperaList
            // 
            this.btnProcToOperaList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnProcToOperaList.Location = new System.Drawing.Point(108, 205);
            this.btnProcToOperaList.Name = "btnProcToOperaList";
            this.btnProcToOperaList.Size = new System.Drawing.Size(75, 23);
            this.btnProcToOperaList.TabIndex = 22;
            this.btnProcToOperaList.Text = "设置";
            this.btnProcToOperaList.Click += new System.EventHandler(this.btnProcToOperaList_Click);
            // 
            // lblProcToOperaList
            // 
            this.lblProcToOperaList.AutoSize = true;
            this.lblProcToOperaList.Location = new System.Drawing.Point(6, 210);
            this.lblProcToOperaList.Name = "lblProcToOperaList";
            this.lblProcToOperaList.Size = new System.Drawing.Size(104, 17);
            this.lblProcToOperaList.TabIndex = 15;
            this.lblProcToOperaList.Text = "工序操作号列表：";
            // 
            // btnSetMesParam
            // 
            this.btnSetMesParam.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSetMesParam.Location = new System.Drawing.Point(108, 176);
            this.btnSetMesParam.Name = "btnSetMesParam";
            this.btnSetMesParam.Size = new System.Drawing.Size(75, 23);
            this.btnSetMesParam.TabIndex = 22;
            this.btnSetMesParam.Text = "设置";
            this.btnSetMesParam.Click += new System.EventHandler(this.btnSetMesParam_Click);
            // 
            // lblSetMesParam
            // 
            this.lblSetMesParam.AutoSize = true;
            this.lblSetMesParam.Location = new System.Drawing.Point(6, 181);
            this.lblSetMesParam.Name = "lblSetMesParam";
            this.lblSetMesParam.Size = new System.Drawing.Size(109, 17);
            this.lblSetMesParam.TabIndex = 15;
            this.lblSetMesParam.Text = "上传MES参数列表:";
            // 
            // btnSetSerName
            // 
            this.btnSetSerName.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSetSerName.Location = new System.Drawing.Point(301, 176);
            this.btnSetSerName.Name = "btnSetSerName";
            this.btnSetSerName.Size = new System.Drawing.Size(75, 23);
            this.btnSetSerName.TabIndex = 22;
            this.btnSetSerName.Text = "设置";
            this.btnSetSerName.Click += new System.EventHandler(this.btnSetSerName_Click);
            // 
            // lblSerNameList
            // 
            this.lblSerNameList.AutoSize = true;
            this.lblSerNameList.Location = new System.Drawing.Point(206, 181);
            this.lblSerNameList.Name = "lblSerNameList";
            this.lblSerNameList.Size = new System.Drawing.Size(83, 17);
            this.lblSerNameList.TabIndex = 15;
            this.lblSerNameList.Text = "服务名称列表:";
            // 
            // lblHouseCode
            // 
            this.lblHouseCode.AutoSize = true;
            this.lblHouseCode.Location = new System.Drawing.Point(206, 57);
            this.lblHouseCode.Name = "lblHouseCode";
            this.lblHouseCode.Size = new System.Drawing.Size(47, 17);
            this.lblHouseCode.TabIndex = 14;
            this.lblHouseCode.Text = "库编号:";
            // 
            // lblSysCode
            // 
            this.lblSysCode.AutoSize = true;
            this.lblSysCode.Location = new System.Drawing.Point(6, 88);
            this.lblSysCode.Name = "lblSysCode";
            this.lblSysCode.Size = new System.Drawing.Size(59, 17);
            this.lblSysCode.TabIndex = 14;
            this.lblSysCode.Text = "系统编号:";
            // 
            // lblMainVersion
            // 
            this.lblMainVersion.AutoSize = true;
            this.lblMainVersion.Location = new System.Drawing.Point(6, 119);
            this.lblMainVersion.Name = "lblMainVersion";
            this.lblMainVersion.Size = new System.Drawing.Size(59, 17);
            this.lblMainVersion.TabIndex = 14;
            this.lblMainVersion.Text = "主版本号:";
            // 
            // lblFTSAppName
            // 
            this.lblFTSAppName.AutoEllipsis = true;
            this.lblFTSAppName.Location = new System.Drawing.Point(6, 57);
            this.lblFTSAppName.Name = "lblFTSAppName";
            this.lblFTSAppName.Size = new System.Drawing.Size(71, 19);
            this.lblFTSAppName.TabIndex = 14;
            this.lblFTSAppName.Text = "应用程序名:";
            // 
            // lblFTSServerIp
            // 
            this.lblFTSServerIp.AutoSize = true;
            this.lblFTSServerIp.Location = new System.Drawing.Point(6, 26);
            this.lblFTSServerIp.Name = "lblFTSServerIp";
            this.lblFTSServerIp.Size = new System.Drawing.Size(59, 17);
            this.lblFTSServerIp.TabIndex = 14;
            this.lblFTSServerIp.Text = "接口地址:";
            // 
            // txtHouseCode
            // 
            this.txtHouseCode.BackColor = System.Drawing.SystemColors.Window;
            this.txtHouseCode.Location = new System.Drawing.Point(277, 53);
            this.txtHouseCode.Name = "txtHouseCode";
            this.txtHouseCode.Size = new System.Drawing.Size(100, 23);
            this.txtHouseCode.TabIndex = 13;
            // 
            // txtSysCode
            // 
            this.txtSysCode.BackColor = System.Drawing.SystemColors.Window;
            this.txtSysCode.Location = new System.Drawing.Point(83, 84);
            this.txtSysCode.Name = "txtSysCode";
            this.txtSysCode.Size = new System.Drawing.Size(100, 23);
            this.txtSysCode.TabIndex = 13;
            // 
            // txtTimeOut
            // 
            this.txtTimeOut.BackColor = System.Drawing.SystemColors.Window;
            this.txtTimeOut.Location = new System.Drawing.Point(277, 115);
            this.txtTimeOut.Name = "txtTimeOut";
            this.txtTimeOut.Size = new System.Drawing.Size(100, 23);
            this.txtTimeOut.TabIndex = 13;
            this.txtTimeOut.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTimeOut_KeyPress);
            // 
            // txtMainVersion
            // 
            this.txtMainVersion.BackColor = System.Drawing.SystemColors.Window;
            this.txtMainVersion.Location = new System.Drawing.Point(83, 115);
            this.txtMainVersion.Name = "txtMainVersion";
            this.txtMainVersion.Size = new System.Drawing.Size(100, 23);
            this.txtMainVersion.TabIndex = 13;
            // 
            // txtFTSAppName
            // 
            this.txtFTSAppName.BackColor = System.Drawing.SystemColors.Window;
            this.txtFTSAppName.Location = new System.Drawing.Point(83, 53);
            this.txtFTSAppName.Name = "txtFTSAppName";
            this.txtFTSAppName.Size = new System.Drawing.Size(100, 23);
            this.txtFTSAppName.TabIndex = 13;
            // 
            // txtFTSServerIp
            // 
            this.txtFTSServerIp.BackColor = System.Drawing.SystemColors.Window;
            this.txtFTSServerIp.Location = new System.Drawing.Point(83, 22);
            this.txtFTSServerIp.Name = "txtFTSServerIp";
            this.txtFTSServerIp.Size = new System.Drawing.Size(295, 23);
            this.txtFTSServerIp.TabIndex = 13;
            // 
            // txtHeartBeatTime
            // 
            this.txtHeartBeatTime.Location = new System.Drawing.Point(247, 14);
            this.txtHeartBeatTime.Name = "txtHeartBeatTime";
            this.txtHeartBeatTime.Size = new System.Drawing.Size(45, 21);
            this.txtHeartBeatTime.TabIndex = 26;
            // 
            // lblHeartBeat
            // 
            this.lblHeartBeat.AutoSize = true;
            this.lblHeartBeat.Location = new System.Drawing.Point(140, 17);
            this.lblHeartBeat.Name = "lblHeartBeat";
            this.lblHeartBeat.Size = new System.Drawing.Size(101, 12);
            this.lblHeartBeat.TabIndex = 25;
            this.lblHeartBeat.Text = "库位对账周期:(s)";
            // 
            // dGMapLocatTFS
            // 
            this.dGMapLocatTFS.AllowUserToResizeRows = false;
            this.dGMapLocatTFS.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dGMapLocatTFS.bIntervalColor = false;
            this.dGMapLocatTFS.bNeedDisableGray = false;
            this.dGMapLocatTFS.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dGMapLocatTFS.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGMapLocatTFS.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dGMapLocatTFS.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGMapLocatTFS.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dGMapLocatTFS.DefaultCellStyle = dataGridViewCellStyle2;
            this.dGMapLocatTFS.EnableHeadersVisualStyles = false;
            this.dGMapLocatTFS.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dGMapLocatTFS.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dGMapLocatTFS.Location = new System.Drawing.Point(12, 12);
            this.dGMapLocatTFS.Name = "dGMapLocatTFS";
            this.dGMapLocatTFS.ReDrawHead = false;
            this.dGMapLocatTFS.RowHeadersVisible = false;
            this.dGMapLocatTFS.RowTemplate.Height = 23;
            this.dGMapLocatTFS.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dGMapLocatTFS.Size = new System.Drawing.Size(409, 244);
            this.dGMapLocatTFS.TabIndex = 20;
            this.dGMapLocatTFS.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dGMapLocatTFS_CellMouseClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "夹具号";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 60;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "库位位置";
            this.dataGridViewTextBoxColumn2.Items.AddRange(new object[] {
            "左",
            "右"});
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 80;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "货位排编号";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.Width = 90;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "货位列编号";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn4.Width = 90;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn5.HeaderText = "货位层编号";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // grpBoxHeartBeat
            // 
            this.grpBoxHeartBeat.Controls.Add(this.chkUseFTSHeartBeatLocStatus);
            this.grpBoxHeartBeat.Controls.Add(this.txtLocNoErrCycle);
            this.grpBoxHeartBeat.Controls.Add(this.txtHeartBeatTimeLocStatus);
            this.grpBoxHeartBeat.Controls.Add(this.lblLocNoErrCycle);
            this.grpBoxHeartBeat.Controls.Add(this.lblHeartBeatLocStatus);
            this.grpBoxHeartBeat.Controls.Add(this.chkUseFTSHeartBeat);
            this.grpBoxHeartBeat.Controls.Add(this.txtHeartBeatTime);
            this.grpBoxHeartBeat.Controls.Add(this.lblHeartBeat);
            this.grpBoxHeartBeat.Location = new System.Drawing.Point(12, 559);
            this.grpBoxHeartBeat.Name = "grpBoxHeartBeat";
            this.grpBoxHeartBeat.Size = new System.Drawing.Size(409, 93);
            this.grpBoxHeartBeat.TabIndex = 22;
            this.grpBoxHeartBeat.TabStop = false;
            this.grpBoxHeartBeat.Text = "心跳";
            // 
            // chkUseFTSHeartBeatLocStatus
            // 
            this.chkUseFTSHeartBeatLocStatus.AutoSize = true;
            this.chkUseFTSHeartBeatLocStatus.Location = new System.Drawing.Point(12, 38);
            this.chkUseFTSHeartBeatLocStatus.Name = "chkUseFTSHeartBeatLocStatus";
            this.chkUseFTSHeartBeatLocStatus.Size = new System.Drawing.Size(120, 16);
            this.chkUseFTSHeartBeatLocStatus.TabIndex = 30;
            this.chkUseFTSHeartBeatLocStatus.Text = "启用库位状态心跳";
            this.chkUseFTSHeartBeatLocStatus.UseVisualStyleBackColor = true;
            this.chkUseFTSHeartBeatLocStatus.CheckedChanged += new System.EventHandler(this.chkUseFTSHeartBeatLocStatus_CheckedChanged);
            // 
            // txtLocNoErrCycle
            // 
            this.txtLocNoErrCycle.Location = new System.Drawing.Point(247, 63);
            this.txtLocNoErrCycle.Name = "txtLocNoErrCycle";
            this.txtLocNoErrCycle.Size = new System.Drawing.Size(45, 21);
            this.txtLocNoErrCycle.TabIndex = 29;
            // 
            // txtHeartBeatTimeLocStatus
            // 
            this.txtHeartBeatTimeLocStatus.Location = new System.Drawing.Point(247, 38);
            this.txtHeartBeatTimeLocStatus.Name = "txtHeartBeatTimeLocStatus";
            this.txtHeartBeatTimeLocStatus.Size = new System.Drawing.Size(45, 21);
            this.txtHeartBeatTimeLocStatus.TabIndex = 29;
            // 
            // lblLocNoErrCycle
            // 
            this.lblLocNoErrCycle.AutoSize = true;
            this.lblLocNoErrCycle.Location = new System.Drawing.Point(38, 65);
            this.lblLocNoErrCycle.Name = "lblLocNoErrCycle";
            this.lblLocNoErrCycle.Size = new System.Drawing.Size(203, 12);
            this.lblLocNoErrCycle.TabIndex = 28;
            this.lblLocNoErrCycle.Text = "空闲状态上报FTS库位无异常周期:(s)";
            // 
            // lblHeartBeatLocStatus
            // 
            this.lblHeartBeatLocStatus.AutoSize = true;
            this.lblHeartBeatLocStatus.Location = new System.Drawing.Point(140, 41);
            this.lblHeartBeatLocStatus.Name = "lblHeartBeatLocStatus";
            this.lblHeartBeatLocStatus.Size = new System.Drawing.Size(101, 12);
            this.lblHeartBeatLocStatus.TabIndex = 28;
            this.lblHeartBeatLocStatus.Text = "库位状态周期:(s)";
            // 
            // chkUseFTSHeartBeat
            // 
            this.chkUseFTSHeartBeat.AutoSize = true;
            this.chkUseFTSHeartBeat.Location = new System.Drawing.Point(12, 18);
            this.chkUseFTSHeartBeat.Name = "chkUseFTSHeartBeat";
            this.chkUseFTSHeartBeat.Size = new System.Drawing.Size(120, 16);
            this.chkUseFTSHeartBeat.TabIndex = 27;
            this.chkUseFTSHeartBeat.Text = "启用库位对账心跳";
            this.chkUseFTSHeartBeat.UseVisualStyleBackColor = true;
            this.chkUseFTSHeartBeat.CheckedChanged += new System.EventHandler(this.chkUseFTSHeartBeat_CheckedChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuDeleteItems,
            this.ToolStripMenuDeleteAllItems});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 48);
            // 
            // ToolStripMenuDeleteItems
            // 
            this.ToolStripMenuDeleteItems.Name = "ToolStripMenuDeleteItems";
            this.ToolStripMenuDeleteItems.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuDeleteItems.Text = "删除行";
            this.ToolStripMenuDeleteItems.Click += new System.EventHandler(this.ToolStripMenuDeleteItems_Click);
            // 
            // ToolStripMenuDeleteAllItems
            // 
            this.ToolStripMenuDeleteAllItems.Name = "ToolStripMenuDeleteAllItems";
            this.ToolStripMenuDeleteAllItems.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuDeleteAllItems.Text = "删除全部";
            this.ToolStripMenuDeleteAllItems.Click += new System.EventHandler(this.ToolStripMenuDeleteAllItems_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip1_Popup);
            // 
            // gBoxLocationUtilization
            // 
            this.gBoxLocationUtilization.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.gBoxLocationUtilization.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.gBoxLocationUtilization.Controls.Add(this.txtUtilization);
            this.gBoxLocationUtilization.Controls.Add(this.lblUtilization);
            this.gBoxLocationUtilization.Controls.Add(this.chkUseLocationUtilization);
            this.gBoxLocationUtilization.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.gBoxLocationUtilization.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gBoxLocationUtilization.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.gBoxLocationUtilization.Location = new System.Drawing.Point(12, 261);
            this.gBoxLocationUtilization.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.gBoxLocationUtilization.Name = "gBoxLocationUtilization";
            this.gBoxLocationUtilization.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.gBoxLocationUtilization.Size = new System.Drawing.Size(409, 52);
            this.gBoxLocationUtilization.TabIndex = 23;
            this.gBoxLocationUtilization.TabStop = false;
            this.gBoxLocationUtilization.Text = "库位利用率设置";
            // 
            // txtUtilization
            // 
            this.txtUtilization.Location = new System.Drawing.Point(208, 21);
            this.txtUtilization.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtUtilization.Name = "txtUtilization";
            this.txtUtilization.Size = new System.Drawing.Size(68, 23);
            this.txtUtilization.TabIndex = 2;
            // 
            // lblUtilization
            // 
            this.lblUtilization.AutoSize = true;
            this.lblUtilization.Location = new System.Drawing.Point(145, 25);
            this.lblUtilization.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblUtilization.Name = "lblUtilization";
            this.lblUtilization.Size = new System.Drawing.Size(63, 17);
            this.lblUtilization.TabIndex = 1;
            this.lblUtilization.Text = "利用率(%)";
            // 
            // chkUseLocationUtilization
            // 
            this.chkUseLocationUtilization.AutoSize = true;
            this.chkUseLocationUtilization.Location = new System.Drawing.Point(12, 25);
            this.chkUseLocationUtilization.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.chkUseLocationUtilization.Name = "chkUseLocationUtilization";
            this.chkUseLocationUtilization.Size = new System.Drawing.Size(111, 21);
            this.chkUseLocationUtilization.TabIndex = 0;
            this.chkUseLocationUtilization.Text = "启用库位利用率";
            this.chkUseLocationUtilization.UseVisualStyleBackColor = true;
            this.chkUseLocationUtilization.CheckedChanged += new System.EventHandler(this.chkUseLocationUtilization_CheckedChanged);
            // 
            // AutoLineConfigFTSLocatCfg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(433, 574);
            this.Controls.Add(this.gBoxLocationUtilization);
            this.Controls.Add(this.grpBoxHeartBeat);
            this.Controls.Add(this.gBoxFTSConfig);
            this.Controls.Add(this.dGMapLocatTFS);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoLineConfigFTSLocatCfg";
            this.Text = "AutoLineConfigFTSLocatCfg";
            this.Load += new System.EventHandler(this.AutoLineConfigFTSLocatCfg_Load);
            this.gBoxFTSConfig.ResumeLayout(false);
            this.gBoxFTSConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGMapLocatTFS)).EndInit();
            this.grpBoxHeartBeat.ResumeLayout(false);
            this.grpBoxHeartBeat.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.gBoxLocationUtilization.ResumeLayout(false);
            this.gBoxLocationUtilization.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private CommonCtrl.GroupBoxExBorder gBoxFTSConfig;
        private System.Windows.Forms.Label lblFTSAppName;
        private System.Windows.Forms.Label lblFTSServerIp;
        private System.Windows.Forms.TextBox txtFTSAppName;
        private System.Windows.Forms.TextBox txtFTSServerIp;
        private CommonCtrl.DataGridViewNF dGMapLocatTFS;
        private System.Windows.Forms.Label lblMainVersion;
        private System.Windows.Forms.TextBox txtMainVersion;
        private System.Windows.Forms.Label lblSerNameList;
        private System.Windows.Forms.Button btnSetSerName;
        private System.Windows.Forms.Label lblHouseCode;
        private System.Windows.Forms.Label lblSysCode;
        private System.Windows.Forms.TextBox txtHouseCode;
        private System.Windows.Forms.TextBox txtSysCode;
        private System.Windows.Forms.TextBox txtResource;
        private System.Windows.Forms.Label lblResource;
        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.TextBox txtOperation;
        private System.Windows.Forms.Label lblOperation;
        private System.Windows.Forms.Label lblFTSTimeOut;
        private System.Windows.Forms.TextBox txtTimeOut;
        private System.Windows.Forms.TextBox txtHeartBeatTime;
        private System.Windows.Forms.Label lblHeartBeat;
        private System.Windows.Forms.GroupBox grpBoxHeartBeat;
        private System.Windows.Forms.CheckBox chkUseFTSHeartBeat;
        private System.Windows.Forms.Button btnSetMesParam;
        private System.Windows.Forms.Label lblSetMesParam;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuDeleteItems;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuDeleteAllItems;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.Button btnProcToOperaList;
        private System.Windows.Forms.Label lblProcToOperaList;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TextBox txtHeartBeatTimeLocStatus;
        private System.Windows.Forms.Label lblHeartBeatLocStatus;
        private System.Windows.Forms.CheckBox chkUseFTSHeartBeatLocStatus;
        private System.Windows.Forms.Button btnSetNcCode;
        private System.Windows.Forms.Label lblSetNcCode;
        private System.Windows.Forms.TextBox txtLocNoErrCycle;
        private System.Windows.Forms.Label lblLocNoErrCycle;

        private CommonCtrl.GroupBoxExBorder gBoxLocationUtilization;
        private System.Windows.Forms.TextBox txtUtilization;
        private System.Windows.Forms.Label lblUtilization;
        private System.Windows.Forms.CheckBox chkUseLocationUtilization;
    }
}
