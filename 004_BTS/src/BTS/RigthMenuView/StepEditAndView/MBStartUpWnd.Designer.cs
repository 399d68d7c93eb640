namespace BTS.RigthMenuView.StepEditAndView
{
    partial class MBStartUpWnd
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblBarcodeRootDir = new System.Windows.Forms.Label();
            this.btnBarcodeRootDir = new System.Windows.Forms.Button();
            this.btnMBStartUp = new System.Windows.Forms.Button();
            this.lbllotNumber = new System.Windows.Forms.Label();
            this.lblEmployeeNumber = new System.Windows.Forms.Label();
            this.lblstepFileDir = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblBarcodeFileName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblstepFileName = new System.Windows.Forms.Label();
            this.lblSortingFileDir = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblSortingFileName = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtSortingFileName = new CommonCtrl.LimitTextBox();
            this.txtSortingFileDir = new CommonCtrl.LimitTextBox();
            this.txtstepFileName = new CommonCtrl.LimitTextBox();
            this.txtstepFileDir = new CommonCtrl.LimitTextBox();
            this.txtBarcodeFileName = new CommonCtrl.LimitTextBox();
            this.txtlotNumber = new CommonCtrl.LimitTextBox();
            this.txtEmployeeNumber = new CommonCtrl.LimitTextBox();
            this.grpBarcode = new CommonCtrl.GroupBoxExBorder();
            this.dataGridViewBarcode = new CommonCtrl.DataGridViewNF();
            this.colSerialNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colComputerNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDevNumbel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colchl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBarcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChannelValidity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colScanTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colair = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpSortingConditions = new CommonCtrl.GroupBoxExBorder();
            this.loadpbloadint = new CommonCtrl.LoadProgressBar();
            this.dataGridViewSortingConditions = new CommonCtrl.DataGridViewNF();
            this.txtBarcodeRootDir = new CommonCtrl.LimitTextBox();
            this.colStepNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCapacityMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCapacityMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVolMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVolMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTimeMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTimeMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colblank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpBarcode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBarcode)).BeginInit();
            this.grpSortingConditions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSortingConditions)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBarcodeRootDir
            // 
            this.lblBarcodeRootDir.AutoSize = true;
            this.lblBarcodeRootDir.Location = new System.Drawing.Point(15, 12);
            this.lblBarcodeRootDir.Name = "lblBarcodeRootDir";
            this.lblBarcodeRootDir.Size = new System.Drawing.Size(71, 12);
            this.lblBarcodeRootDir.TabIndex = 1;
            this.lblBarcodeRootDir.Text = "条码根目录:";
            // 
            // btnBarcodeRootDir
            // 
            this.btnBarcodeRootDir.Location = new System.Drawing.Point(469, 7);
            this.btnBarcodeRootDir.Name = "btnBarcodeRootDir";
            this.btnBarcodeRootDir.Size = new System.Drawing.Size(24, 23);
            this.btnBarcodeRootDir.TabIndex = 2;
            this.btnBarcodeRootDir.Text = "…";
            this.btnBarcodeRootDir.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnBarcodeRootDir.UseVisualStyleBackColor = true;
            this.btnBarcodeRootDir.Click += new System.EventHandler(this.btnBarcodeRootDir_Click);
            // 
            // btnMBStartUp
            // 
            this.btnMBStartUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMBStartUp.Font = new System.Drawing.Font("宋体", 9F);
            this.btnMBStartUp.Location = new System.Drawing.Point(561, 61);
            this.btnMBStartUp.Name = "btnMBStartUp";
            this.btnMBStartUp.Size = new System.Drawing.Size(110, 122);
            this.btnMBStartUp.TabIndex = 65;
            this.btnMBStartUp.Text = "MB启动";
            this.btnMBStartUp.UseVisualStyleBackColor = true;
            this.btnMBStartUp.Click += new System.EventHandler(this.btnMBStartUp_Click);
            // 
            // lbllotNumber
            // 
            this.lbllotNumber.AutoSize = true;
            this.lbllotNumber.Location = new System.Drawing.Point(15, 204);
            this.lbllotNumber.Name = "lbllotNumber";
            this.lbllotNumber.Size = new System.Drawing.Size(35, 12);
            this.lbllotNumber.TabIndex = 67;
            this.lbllotNumber.Text = "批号:";
            // 
            // lblEmployeeNumber
            // 
            this.lblEmployeeNumber.AutoSize = true;
            this.lblEmployeeNumber.Location = new System.Drawing.Point(259, 204);
            this.lblEmployeeNumber.Name = "lblEmployeeNumber";
            this.lblEmployeeNumber.Size = new System.Drawing.Size(59, 12);
            this.lblEmployeeNumber.TabIndex = 69;
            this.lblEmployeeNumber.Text = "员工工号:";
            // 
            // lblstepFileDir
            // 
            this.lblstepFileDir.AutoSize = true;
            this.lblstepFileDir.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblstepFileDir.Location = new System.Drawing.Point(15, 72);
            this.lblstepFileDir.Name = "lblstepFileDir";
            this.lblstepFileDir.Size = new System.Drawing.Size(83, 12);
            this.lblstepFileDir.TabIndex = 70;
            this.lblstepFileDir.Text = "工步文件来源:";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Location = new System.Drawing.Point(537, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(2, 150);
            this.label4.TabIndex = 83;
            this.label4.Text = "label4";
            // 
            // lblBarcodeFileName
            // 
            this.lblBarcodeFileName.AutoSize = true;
            this.lblBarcodeFileName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBarcodeFileName.Location = new System.Drawing.Point(15, 38);
            this.lblBarcodeFileName.Name = "lblBarcodeFileName";
            this.lblBarcodeFileName.Size = new System.Drawing.Size(71, 12);
            this.lblBarcodeFileName.TabIndex = 84;
            this.lblBarcodeFileName.Text = "条码文件名:";
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(35, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(450, 2);
            this.label1.TabIndex = 86;
            this.label1.Text = "label1";
            // 
            // lblstepFileName
            // 
            this.lblstepFileName.AutoSize = true;
            this.lblstepFileName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblstepFileName.Location = new System.Drawing.Point(15, 98);
            this.lblstepFileName.Name = "lblstepFileName";
            this.lblstepFileName.Size = new System.Drawing.Size(71, 12);
            this.lblstepFileName.TabIndex = 87;
            this.lblstepFileName.Text = "工步文件名:";
            // 
            // lblSortingFileDir
            // 
            this.lblSortingFileDir.AutoSize = true;
            this.lblSortingFileDir.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSortingFileDir.Location = new System.Drawing.Point(15, 140);
            this.lblSortingFileDir.Name = "lblSortingFileDir";
            this.lblSortingFileDir.Size = new System.Drawing.Size(83, 12);
            this.lblSortingFileDir.TabIndex = 70;
            this.lblSortingFileDir.Text = "分选文件来源:";
            // 
            // label9
            // 
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label9.Location = new System.Drawing.Point(35, 128);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(450, 2);
            this.label9.TabIndex = 89;
            this.label9.Text = "label9";
            // 
            // lblSortingFileName
            // 
            this.lblSortingFileName.AutoSize = true;
            this.lblSortingFileName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSortingFileName.Location = new System.Drawing.Point(15, 165);
            this.lblSortingFileName.Name = "lblSortingFileName";
            this.lblSortingFileName.Size = new System.Drawing.Size(71, 12);
            this.lblSortingFileName.TabIndex = 90;
            this.lblSortingFileName.Text = "分选文件名:";
            // 
            // label11
            // 
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label11.Location = new System.Drawing.Point(35, 191);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(450, 2);
            this.label11.TabIndex = 92;
            this.label11.Text = "label11";
            // 
            // txtSortingFileName
            // 
            this.txtSortingFileName.Location = new System.Drawing.Point(103, 162);
            this.txtSortingFileName.Name = "txtSortingFileName";
            this.txtSortingFileName.ReadOnly = true;
            this.txtSortingFileName.Size = new System.Drawing.Size(390, 21);
            this.txtSortingFileName.TabIndex = 91;
            // 
            // txtSortingFileDir
            // 
            this.txtSortingFileDir.Location = new System.Drawing.Point(103, 137);
            this.txtSortingFileDir.Name = "txtSortingFileDir";
            this.txtSortingFileDir.ReadOnly = true;
            this.txtSortingFileDir.Size = new System.Drawing.Size(390, 21);
            this.txtSortingFileDir.TabIndex = 74;
            // 
            // txtstepFileName
            // 
            this.txtstepFileName.Location = new System.Drawing.Point(103, 97);
            this.txtstepFileName.Name = "txtstepFileName";
            this.txtstepFileName.ReadOnly = true;
            this.txtstepFileName.Size = new System.Drawing.Size(390, 21);
            this.txtstepFileName.TabIndex = 88;
            // 
            // txtstepFileDir
            // 
            this.txtstepFileDir.Location = new System.Drawing.Point(103, 69);
            this.txtstepFileDir.Name = "txtstepFileDir";
            this.txtstepFileDir.ReadOnly = true;
            this.txtstepFileDir.Size = new System.Drawing.Size(390, 21);
            this.txtstepFileDir.TabIndex = 74;
            // 
            // txtBarcodeFileName
            // 
            this.txtBarcodeFileName.Location = new System.Drawing.Point(103, 35);
            this.txtBarcodeFileName.Name = "txtBarcodeFileName";
            this.txtBarcodeFileName.ReadOnly = true;
            this.txtBarcodeFileName.Size = new System.Drawing.Size(390, 21);
            this.txtBarcodeFileName.TabIndex = 85;
            // 
            // txtlotNumber
            // 
            this.txtlotNumber.Location = new System.Drawing.Point(69, 200);
            this.txtlotNumber.Name = "txtlotNumber";
            this.txtlotNumber.Size = new System.Drawing.Size(184, 21);
            this.txtlotNumber.TabIndex = 79;
            // 
            // txtEmployeeNumber
            // 
            this.txtEmployeeNumber.Location = new System.Drawing.Point(330, 200);
            this.txtEmployeeNumber.Name = "txtEmployeeNumber";
            this.txtEmployeeNumber.Size = new System.Drawing.Size(188, 21);
            this.txtEmployeeNumber.TabIndex = 78;
            // 
            // grpBarcode
            // 
            this.grpBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpBarcode.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.grpBarcode.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grpBarcode.Controls.Add(this.dataGridViewBarcode);
            this.grpBarcode.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.grpBarcode.Location = new System.Drawing.Point(14, 389);
            this.grpBarcode.Name = "grpBarcode";
            this.grpBarcode.Size = new System.Drawing.Size(663, 235);
            this.grpBarcode.TabIndex = 5;
            this.grpBarcode.TabStop = false;
            this.grpBarcode.Text = "条码";
            // 
            // dataGridViewBarcode
            // 
            this.dataGridViewBarcode.AllowUserToAddRows = false;
            this.dataGridViewBarcode.AllowUserToDeleteRows = false;
            this.dataGridViewBarcode.AllowUserToResizeColumns = false;
            this.dataGridViewBarcode.AllowUserToResizeRows = false;
            this.dataGridViewBarcode.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBarcode.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSerialNumber,
            this.colComputerNumber,
            this.colDevNumbel,
            this.colUnit,
            this.colchl,
            this.colBarcode,
            this.colChannelValidity,
            this.colScanTime,
            this.colair});
            this.dataGridViewBarcode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewBarcode.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewBarcode.EnableHeadersVisualStyles = false;
            this.dataGridViewBarcode.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewBarcode.Location = new System.Drawing.Point(3, 17);
            this.dataGridViewBarcode.Name = "dataGridViewBarcode";
            this.dataGridViewBarcode.ReDrawHead = false;
            this.dataGridViewBarcode.RowHeadersVisible = false;
            this.dataGridViewBarcode.RowHeadersWidth = 40;
            this.dataGridViewBarcode.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewBarcode.RowTemplate.Height = 23;
            this.dataGridViewBarcode.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewBarcode.Size = new System.Drawing.Size(657, 215);
            this.dataGridViewBarcode.TabIndex = 63;
            this.dataGridViewBarcode.VirtualMode = true;
            this.dataGridViewBarcode.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewBarcode_CellValueNeeded);
            // 
            // colSerialNumber
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.colSerialNumber.DefaultCellStyle = dataGridViewCellStyle1;
            this.colSerialNumber.HeaderText = "序号";
            this.colSerialNumber.Name = "colSerialNumber";
            this.colSerialNumber.ReadOnly = true;
            this.colSerialNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSerialNumber.Width = 40;
            // 
            // colComputerNumber
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.colComputerNumber.DefaultCellStyle = dataGridViewCellStyle2;
            this.colComputerNumber.HeaderText = "电脑号";
            this.colComputerNumber.Name = "colComputerNumber";
            this.colComputerNumber.ReadOnly = true;
            this.colComputerNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colComputerNumber.Width = 80;
            // 
            // colDevNumbel
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colDevNumbel.DefaultCellStyle = dataGridViewCellStyle3;
            this.colDevNumbel.HeaderText = "设备号";
            this.colDevNumbel.Name = "colDevNumbel";
            this.colDevNumbel.ReadOnly = true;
            this.colDevNumbel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDevNumbel.Width = 50;
            // 
            // colUnit
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colUnit.DefaultCellStyle = dataGridViewCellStyle4;
            this.colUnit.HeaderText = "单元号";
            this.colUnit.Name = "colUnit";
            this.colUnit.ReadOnly = true;
            this.colUnit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colUnit.Width = 50;
            // 
            // colchl
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colchl.DefaultCellStyle = dataGridViewCellStyle5;
            this.colchl.HeaderText = "通道号";
            this.colchl.Name = "colchl";
            this.colchl.ReadOnly = true;
            this.colchl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colchl.Width = 50;
            // 
            // colBarcode
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colBarcode.DefaultCellStyle = dataGridViewCellStyle6;
            this.colBarcode.HeaderText = "电池条码";
            this.colBarcode.Name = "colBarcode";
            this.colBarcode.ReadOnly = true;
            this.colBarcode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBarcode.Width = 150;
            // 
            // colChannelValidity
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colChannelValidity.DefaultCellStyle = dataGridViewCellStyle7;
            this.colChannelValidity.HeaderText = "通道有效性";
            this.colChannelValidity.Name = "colChannelValidity";
            this.colChannelValidity.ReadOnly = true;
            this.colChannelValidity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colChannelValidity.Width = 80;
            // 
            // colScanTime
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colScanTime.DefaultCellStyle = dataGridViewCellStyle8;
            this.colScanTime.HeaderText = "扫描时间";
            this.colScanTime.Name = "colScanTime";
            this.colScanTime.ReadOnly = true;
            this.colScanTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colScanTime.Width = 150;
            // 
            // colair
            // 
            this.colair.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colair.HeaderText = "";
            this.colair.Name = "colair";
            this.colair.ReadOnly = true;
            // 
            // grpSortingConditions
            // 
            this.grpSortingConditions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSortingConditions.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.grpSortingConditions.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grpSortingConditions.Controls.Add(this.loadpbloadint);
            this.grpSortingConditions.Controls.Add(this.dataGridViewSortingConditions);
            this.grpSortingConditions.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.grpSortingConditions.Location = new System.Drawing.Point(14, 226);
            this.grpSortingConditions.Name = "grpSortingConditions";
            this.grpSortingConditions.Size = new System.Drawing.Size(660, 156);
            this.grpSortingConditions.TabIndex = 3;
            this.grpSortingConditions.TabStop = false;
            this.grpSortingConditions.Text = "分选条件";
            // 
            // loadpbloadint
            // 
            this.loadpbloadint.BackColor = System.Drawing.Color.Silver;
            this.loadpbloadint.Location = new System.Drawing.Point(212, 0);
            this.loadpbloadint.Name = "loadpbloadint";
            this.loadpbloadint.Size = new System.Drawing.Size(237, 129);
            this.loadpbloadint.TabIndex = 64;
            this.loadpbloadint.Visible = false;
            this.loadpbloadint.CustomUnload += new CommonCtrl.LoadProgressBar.CustomEvent(this.loadProgressBar1_CustomUnload);
            // 
            // dataGridViewSortingConditions
            // 
            this.dataGridViewSortingConditions.AllowUserToAddRows = false;
            this.dataGridViewSortingConditions.AllowUserToDeleteRows = false;
            this.dataGridViewSortingConditions.AllowUserToResizeColumns = false;
            this.dataGridViewSortingConditions.AllowUserToResizeRows = false;
            this.dataGridViewSortingConditions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSortingConditions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colStepNumber,
            this.colCapacityMax,
            this.colCapacityMin,
            this.colVolMax,
            this.colVolMin,
            this.colTimeMax,
            this.colTimeMin,
            this.colblank});
            this.dataGridViewSortingConditions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewSortingConditions.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewSortingConditions.EnableHeadersVisualStyles = false;
            this.dataGridViewSortingConditions.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewSortingConditions.Location = new System.Drawing.Point(3, 17);
            this.dataGridViewSortingConditions.Name = "dataGridViewSortingConditions";
            this.dataGridViewSortingConditions.ReDrawHead = false;
            this.dataGridViewSortingConditions.RowHeadersVisible = false;
            this.dataGridViewSortingConditions.RowHeadersWidth = 40;
            this.dataGridViewSortingConditions.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewSortingConditions.RowTemplate.Height = 23;
            this.dataGridViewSortingConditions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewSortingConditions.Size = new System.Drawing.Size(654, 136);
            this.dataGridViewSortingConditions.TabIndex = 63;
            this.dataGridViewSortingConditions.VirtualMode = true;
            this.dataGridViewSortingConditions.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewSortingConditions_CellValueNeeded);
            // 
            // txtBarcodeRootDir
            // 
            this.txtBarcodeRootDir.Location = new System.Drawing.Point(103, 7);
            this.txtBarcodeRootDir.Name = "txtBarcodeRootDir";
            this.txtBarcodeRootDir.ReadOnly = true;
            this.txtBarcodeRootDir.Size = new System.Drawing.Size(360, 21);
            this.txtBarcodeRootDir.TabIndex = 0;
            // 
            // colStepNumber
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.colStepNumber.DefaultCellStyle = dataGridViewCellStyle9;
            this.colStepNumber.HeaderText = "工步";
            this.colStepNumber.Name = "colStepNumber";
            this.colStepNumber.ReadOnly = true;
            this.colStepNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStepNumber.Width = 60;
            // 
            // colCapacityMax
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.colCapacityMax.DefaultCellStyle = dataGridViewCellStyle10;
            this.colCapacityMax.HeaderText = "容量Max(mAh)";
            this.colCapacityMax.Name = "colCapacityMax";
            this.colCapacityMax.ReadOnly = true;
            this.colCapacityMax.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCapacityMax.Width = 90;
            // 
            // colCapacityMin
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colCapacityMin.DefaultCellStyle = dataGridViewCellStyle11;
            this.colCapacityMin.HeaderText = "容量Min(mAh)";
            this.colCapacityMin.Name = "colCapacityMin";
            this.colCapacityMin.ReadOnly = true;
            this.colCapacityMin.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCapacityMin.Width = 90;
            // 
            // colVolMax
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colVolMax.DefaultCellStyle = dataGridViewCellStyle12;
            this.colVolMax.HeaderText = "电压Max(V)";
            this.colVolMax.Name = "colVolMax";
            this.colVolMax.ReadOnly = true;
            this.colVolMax.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colVolMax.Width = 90;
            // 
            // colVolMin
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colVolMin.DefaultCellStyle = dataGridViewCellStyle13;
            this.colVolMin.HeaderText = "电压Min(V)";
            this.colVolMin.Name = "colVolMin";
            this.colVolMin.ReadOnly = true;
            this.colVolMin.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colVolMin.Width = 90;
            // 
            // colTimeMax
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colTimeMax.DefaultCellStyle = dataGridViewCellStyle14;
            this.colTimeMax.HeaderText = "时间Max(min)";
            this.colTimeMax.Name = "colTimeMax";
            this.colTimeMax.ReadOnly = true;
            this.colTimeMax.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTimeMax.Width = 90;
            // 
            // colTimeMin
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colTimeMin.DefaultCellStyle = dataGridViewCellStyle15;
            this.colTimeMin.HeaderText = "时间Min(min)";
            this.colTimeMin.Name = "colTimeMin";
            this.colTimeMin.ReadOnly = true;
            this.colTimeMin.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTimeMin.Width = 90;
            // 
            // colblank
            // 
            this.colblank.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colblank.HeaderText = "";
            this.colblank.Name = "colblank";
            this.colblank.ReadOnly = true;
            // 
            // MBStartUpWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(689, 636);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtSortingFileName);
            this.Controls.Add(this.lblSortingFileName);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lblSortingFileDir);
            this.Controls.Add(this.txtSortingFileDir);
            this.Controls.Add(this.txtstepFileName);
            this.Controls.Add(this.lblstepFileName);
            this.Controls.Add(this.lblstepFileDir);
            this.Controls.Add(this.txtstepFileDir);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblBarcodeFileName);
            this.Controls.Add(this.txtBarcodeFileName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtlotNumber);
            this.Controls.Add(this.txtEmployeeNumber);
            this.Controls.Add(this.btnMBStartUp);
            this.Controls.Add(this.lblEmployeeNumber);
            this.Controls.Add(this.lbllotNumber);
            this.Controls.Add(this.grpBarcode);
            this.Controls.Add(this.grpSortingConditions);
            this.Controls.Add(this.btnBarcodeRootDir);
            this.Controls.Add(this.lblBarcodeRootDir);
            this.Controls.Add(this.txtBarcodeRootDir);
            this.MinimizeBox = false;
            this.Name = "MBStartUpWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MB启动";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MBStartUpWnd_FormClosing);
            this.Load += new System.EventHandler(this.MBStartUpWnd_Load);
            this.Shown += new System.EventHandler(this.MBStartUpWnd_Shown);
            this.grpBarcode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBarcode)).EndInit();
            this.grpSortingConditions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSortingConditions)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CommonCtrl.LimitTextBox txtBarcodeRootDir;
        private System.Windows.Forms.Label lblBarcodeRootDir;
        private System.Windows.Forms.Button btnBarcodeRootDir;
        private CommonCtrl.GroupBoxExBorder grpSortingConditions;
        private CommonCtrl.DataGridViewNF dataGridViewSortingConditions;
        private CommonCtrl.GroupBoxExBorder grpBarcode;
        private CommonCtrl.DataGridViewNF dataGridViewBarcode;
        private System.Windows.Forms.Button btnMBStartUp;
        private System.Windows.Forms.Label lbllotNumber;
        private System.Windows.Forms.Label lblEmployeeNumber;
        private CommonCtrl.LimitTextBox txtEmployeeNumber;
        private CommonCtrl.LimitTextBox txtlotNumber;
        private System.Windows.Forms.Label lblstepFileDir;
        private CommonCtrl.LimitTextBox txtstepFileDir;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblBarcodeFileName;
        private CommonCtrl.LimitTextBox txtBarcodeFileName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblstepFileName;
        private CommonCtrl.LimitTextBox txtstepFileName;
        private CommonCtrl.LimitTextBox txtSortingFileDir;
        private System.Windows.Forms.Label lblSortingFileDir;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblSortingFileName;
        private CommonCtrl.LimitTextBox txtSortingFileName;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSerialNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colComputerNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevNumbel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colchl;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBarcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChannelValidity;
        private System.Windows.Forms.DataGridViewTextBoxColumn colScanTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colair;
        private CommonCtrl.LoadProgressBar loadpbloadint;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCapacityMax;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCapacityMin;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVolMax;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVolMin;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTimeMax;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTimeMin;
        private System.Windows.Forms.DataGridViewTextBoxColumn colblank;
    }
}
