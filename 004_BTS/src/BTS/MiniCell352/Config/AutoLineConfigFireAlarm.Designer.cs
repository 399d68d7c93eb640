using Common;
using Common.Resource;
using CommonCtrl;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BTS.MiniCell352.Config
{
    partial class AutoLineConfigFireAlarm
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
        private System.Windows.Forms.Panel pnlStartFireAlarm;
        private System.Windows.Forms.Label lblFireAlarmPort;
        private System.Windows.Forms.Label lblFireAlarmIP;
        private LimitTextBox txtFireAlarmPort;
        private LimitTextBox txtFireAlarmIP;
        private GroupBoxExBorder grpCommTerminal;
        private PanelExBorder pnlFireAlarmAutoLineRemark;
        private LimitTextBox txtFireAlarmAutoLineRemark;
        private System.Windows.Forms.Label lblFireAlarmAutoLineRemark;
        private System.Windows.Forms.CheckBox ckbStartFireAlarm;
        private CommonCtrl.PanelExBorder pnlAutoSpray;
        private CheckBox ckbAutoSpray;
        private PanelExBorder pnlModbus;
        private LimitTextBox txtModbusAddr;
        private Label lblModbusAddr;
        private PanelExBorder pnlPCandLine;
        private LimitTextBox txtLineNo;
        private Label lblLineNo;
        private LimitTextBox txtPCNo;
        private Label lblPCNo;
        private GroupBoxExBorder grpLocationMappingTable;
        private DataGridViewNF dataGridViewLocationMappingTable;
        private DataGridViewTextBoxColumn colDeviceID;
        private DataGridViewTextBoxColumn colUnit;
        private DataGridViewTextBoxColumn colRow;
        private DataGridViewTextBoxColumn colColumn;
        private DataGridViewTextBoxColumn colLayer;
        private DataGridViewTextBoxColumn colfree;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem ToolStripDelete;
        private PanelExBorder pnlDetailsLog;
        private CheckBox ckbDetailsLog;
        private PanelExBorder pnlUseHeartBeat;
        private CheckBox ckbUseHeartBeat;
        private LimitTextBox txtHeartBeatCycle;
        private Label lblFireTip;
        private PanelExBorder pnlFireAlarmIntervalTime;
        private Label lblFireAlarmIntervalTime;
        private LimitTextBox txtFireAlarmIntervalTime;
        private PanelExBorder pnlGasCylinderAbnormality;
        private Label lblCylinderAbnormalityUpperLimit;
        private Label lblCylinderAbnormalityUpper;
        private LimitTextBox txtCylinderAbnormalityUpper;
        private Label lblCylinderAbnormalityLowerLimit;
        private Label lblCylinderAbnormalityLower;
        private LimitTextBox txtCylinderAbnormalityLower;
        private GroupBoxExBorder grpHeartbeatFunctionSelection;
        private RadioButton rbCylinderValue;
        private RadioButton rbHeartbeatPackage;
        private Panel panel1;
        private PanelExBorder pnlL52selectMode;
        private RadioButton rbTCP;
        private RadioButton rbModBus_52;
        private CheckBox ckbMachineSpray;
        private ToolTip toolTip1;
        private CheckBox ckbIs1230;
        private RadioButton rbTCP_52;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlStartFireAlarm = new System.Windows.Forms.Panel();
            this.lblFireTip = new System.Windows.Forms.Label();
            this.ckbStartFireAlarm = new System.Windows.Forms.CheckBox();
            this.lblFireAlarmPort = new System.Windows.Forms.Label();
            this.lblFireAlarmIP = new System.Windows.Forms.Label();
            this.txtFireAlarmPort = new CommonCtrl.LimitTextBox();
            this.txtFireAlarmIP = new CommonCtrl.LimitTextBox();
            this.grpCommTerminal = new CommonCtrl.GroupBoxExBorder();
            this.ckbIs1230 = new System.Windows.Forms.CheckBox();
            this.pnlFireAlarmAutoLineRemark = new CommonCtrl.PanelExBorder();
            this.txtFireAlarmAutoLineRemark = new CommonCtrl.LimitTextBox();
            this.lblFireAlarmAutoLineRemark = new System.Windows.Forms.Label();
            this.pnlAutoSpray = new CommonCtrl.PanelExBorder();
            this.ckbAutoSpray = new System.Windows.Forms.CheckBox();
            this.pnlModbus = new CommonCtrl.PanelExBorder();
            this.txtModbusAddr = new CommonCtrl.LimitTextBox();
            this.lblModbusAddr = new System.Windows.Forms.Label();
            this.pnlPCandLine = new CommonCtrl.PanelExBorder();
            this.txtLineNo = new CommonCtrl.LimitTextBox();
            this.lblLineNo = new System.Windows.Forms.Label();
            this.txtPCNo = new CommonCtrl.LimitTextBox();
            this.lblPCNo = new System.Windows.Forms.Label();
            this.grpLocationMappingTable = new CommonCtrl.GroupBoxExBorder();
            this.dataGridViewLocationMappingTable = new CommonCtrl.DataGridViewNF();
            this.colDeviceID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colfree = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlDetailsLog = new CommonCtrl.PanelExBorder();
            this.ckbDetailsLog = new System.Windows.Forms.CheckBox();
            this.pnlUseHeartBeat = new CommonCtrl.PanelExBorder();
            this.txtHeartBeatCycle = new CommonCtrl.LimitTextBox();
            this.ckbUseHeartBeat = new System.Windows.Forms.CheckBox();
            this.pnlFireAlarmIntervalTime = new CommonCtrl.PanelExBorder();
            this.ckbMachineSpray = new System.Windows.Forms.CheckBox();
            this.lblFireAlarmIntervalTime = new System.Windows.Forms.Label();
            this.txtFireAlarmIntervalTime = new CommonCtrl.LimitTextBox();
            this.pnlGasCylinderAbnormality = new CommonCtrl.PanelExBorder();
            this.lblCylinderAbnormalityUpperLimit = new System.Windows.Forms.Label();
            this.lblCylinderAbnormalityUpper = new System.Windows.Forms.Label();
            this.lblCylinderAbnormalityLowerLimit = new System.Windows.Forms.Label();
            this.txtCylinderAbnormalityUpper = new CommonCtrl.LimitTextBox();
            this.lblCylinderAbnormalityLower = new System.Windows.Forms.Label();
            this.txtCylinderAbnormalityLower = new CommonCtrl.LimitTextBox();
            this.grpHeartbeatFunctionSelection = new CommonCtrl.GroupBoxExBorder();
            this.rbCylinderValue = new System.Windows.Forms.RadioButton();
            this.rbHeartbeatPackage = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlL52selectMode = new CommonCtrl.PanelExBorder();
            this.rbTCP = new System.Windows.Forms.RadioButton();
            this.rbModBus_52 = new System.Windows.Forms.RadioButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.rbTCP_52 = new System.Windows.Forms.RadioButton();
            this.pnlStartFireAlarm.SuspendLayout();
            this.grpCommTerminal.SuspendLayout();
            this.pnlFireAlarmAutoLineRemark.SuspendLayout();
            this.pnlAutoSpray.SuspendLayout();
            this.pnlModbus.SuspendLayout();
            this.pnlPCandLine.SuspendLayout();
            this.grpLocationMappingTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLocationMappingTable)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.pnlDetailsLog.SuspendLayout();
            this.pnlUseHeartBeat.SuspendLayout();
            this.pnlFireAlarmIntervalTime.SuspendLayout();
            this.pnlGasCylinderAbnormality.SuspendLayout();
            this.grpHeartbeatFunctionSelection.SuspendLayout();
            this.pnlL52selectMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlStartFireAlarm
            // 
            this.pnlStartFireAlarm.Controls.Add(this.lblFireTip);
            this.pnlStartFireAlarm.Controls.Add(this.ckbStartFireAlarm);
            this.pnlStartFireAlarm.Location = new System.Drawing.Point(10, 6);
            this.pnlStartFireAlarm.Name = "pnlStartFireAlarm";
            this.pnlStartFireAlarm.Size = new System.Drawing.Size(411, 32);
            this.pnlStartFireAlarm.TabIndex = 45;
            // 
            // lblFireTip
            // 
            this.lblFireTip.AutoSize = true;
            this.lblFireTip.ForeColor = System.Drawing.Color.OrangeRed;
            this.lblFireTip.Location = new System.Drawing.Point(171, 11);
            this.lblFireTip.Name = "lblFireTip";
            this.lblFireTip.Size = new System.Drawing.Size(185, 12);
            this.lblFireTip.TabIndex = 46;
            this.lblFireTip.Text = "火警参数修改后，重启客户端有效";
            // 
            // ckbStartFireAlarm
            // 
            this.ckbStartFireAlarm.AutoSize = true;
            this.ckbStartFireAlarm.Location = new System.Drawing.Point(14, 10);
            this.ckbStartFireAlarm.Name = "ckbStartFireAlarm";
            this.ckbStartFireAlarm.Size = new System.Drawing.Size(120, 16);
            this.ckbStartFireAlarm.TabIndex = 45;
            this.ckbStartFireAlarm.Text = "是否启用火警功能";
            this.ckbStartFireAlarm.UseVisualStyleBackColor = true;
            // 
            // lblFireAlarmPort
            // 
            this.lblFireAlarmPort.AutoSize = true;
            this.lblFireAlarmPort.Location = new System.Drawing.Point(177, 20);
            this.lblFireAlarmPort.Name = "lblFireAlarmPort";
            this.lblFireAlarmPort.Size = new System.Drawing.Size(35, 12);
            this.lblFireAlarmPort.TabIndex = 6;
            this.lblFireAlarmPort.Text = "端口:";
            // 
            // lblFireAlarmIP
            // 
            this.lblFireAlarmIP.AutoSize = true;
            this.lblFireAlarmIP.Location = new System.Drawing.Point(8, 20);
            this.lblFireAlarmIP.Name = "lblFireAlarmIP";
            this.lblFireAlarmIP.Size = new System.Drawing.Size(23, 12);
            this.lblFireAlarmIP.TabIndex = 4;
            this.lblFireAlarmIP.Text = "IP:";
            // 
            // txtFireAlarmPort
            // 
            this.txtFireAlarmPort.Location = new System.Drawing.Point(217, 15);
            this.txtFireAlarmPort.Name = "txtFireAlarmPort";
            this.txtFireAlarmPort.Size = new System.Drawing.Size(70, 21);
            this.txtFireAlarmPort.TabIndex = 49;
            this.txtFireAlarmPort.Text = "8081";
            this.txtFireAlarmPort.TextInputType = CommonCtrl.LimitTextBox.InputType.IntType;
            // 
            // txtFireAlarmIP
            // 
            this.txtFireAlarmIP.Location = new System.Drawing.Point(37, 17);
            this.txtFireAlarmIP.Name = "txtFireAlarmIP";
            this.txtFireAlarmIP.Size = new System.Drawing.Size(124, 21);
            this.txtFireAlarmIP.TabIndex = 50;
            this.txtFireAlarmIP.Text = "127.0.0.1";
            this.txtFireAlarmIP.TextInputType =CommonCtrl.LimitTextBox.InputType.EnChType;
            // 
            // grpCommTerminal
            // 
            this.grpCommTerminal.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.grpCommTerminal.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grpCommTerminal.Controls.Add(this.ckbIs1230);
            this.grpCommTerminal.Controls.Add(this.lblFireAlarmIP);
            this.grpCommTerminal.Controls.Add(this.txtFireAlarmPort);
            this.grpCommTerminal.Controls.Add(this.lblFireAlarmPort);
            this.grpCommTerminal.Controls.Add(this.txtFireAlarmIP);
            this.grpCommTerminal.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.grpCommTerminal.Location = new System.Drawing.Point(7, 44);
            this.grpCommTerminal.Name = "grpCommTerminal";
            this.grpCommTerminal.Size = new System.Drawing.Size(414, 48);
            this.grpCommTerminal.TabIndex = 51;
            this.grpCommTerminal.TabStop = false;
            // 
            // ckbIs1230
            // 
            this.ckbIs1230.AutoSize = true;
            this.ckbIs1230.ForeColor = System.Drawing.Color.FromArgb(25, 65, 112);
            this.ckbIs1230.Location = new System.Drawing.Point(11, 1);
            this.ckbIs1230.Name = "ckbIs1230";
            this.ckbIs1230.Size = new System.Drawing.Size(108, 16);
            this.ckbIs1230.TabIndex = 51;
            this.ckbIs1230.Text = "是否与1230通讯";
            this.ckbIs1230.UseVisualStyleBackColor = true;
            // 
            // pnlFireAlarmAutoLineRemark
            // 
            this.pnlFireAlarmAutoLineRemark.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlFireAlarmAutoLineRemark.Controls.Add(this.txtFireAlarmAutoLineRemark);
            this.pnlFireAlarmAutoLineRemark.Controls.Add(this.lblFireAlarmAutoLineRemark);
            this.pnlFireAlarmAutoLineRemark.Location = new System.Drawing.Point(7, 98);
            this.pnlFireAlarmAutoLineRemark.Name = "pnlFireAlarmAutoLineRemark";
            this.pnlFireAlarmAutoLineRemark.Size = new System.Drawing.Size(414, 32);
            this.pnlFireAlarmAutoLineRemark.TabIndex = 52;
            // 
            // txtFireAlarmAutoLineRemark
            // 
            this.txtFireAlarmAutoLineRemark.Location = new System.Drawing.Point(167, 6);
            this.txtFireAlarmAutoLineRemark.Name = "txtFireAlarmAutoLineRemark";
            this.txtFireAlarmAutoLineRemark.Size = new System.Drawing.Size(224, 21);
            this.txtFireAlarmAutoLineRemark.TabIndex = 53;
            this.txtFireAlarmAutoLineRemark.Text = "L52";
            // 
            // lblFireAlarmAutoLineRemark
            // 
            this.lblFireAlarmAutoLineRemark.AutoSize = true;
            this.lblFireAlarmAutoLineRemark.Location = new System.Drawing.Point(12, 9);
            this.lblFireAlarmAutoLineRemark.Name = "lblFireAlarmAutoLineRemark";
            this.lblFireAlarmAutoLineRemark.Size = new System.Drawing.Size(149, 12);
            this.lblFireAlarmAutoLineRemark.TabIndex = 52;
            this.lblFireAlarmAutoLineRemark.Text = "产线备注(如N2 X区 XX拉):";
            // 
            // pnlAutoSpray
            // 
            this.pnlAutoSpray.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlAutoSpray.Controls.Add(this.ckbAutoSpray);
            this.pnlAutoSpray.Location = new System.Drawing.Point(7, 136);
            this.pnlAutoSpray.Name = "pnlAutoSpray";
            this.pnlAutoSpray.Size = new System.Drawing.Size(414, 32);
            this.pnlAutoSpray.TabIndex = 53;
            // 
            // ckbAutoSpray
            // 
            this.ckbAutoSpray.AutoSize = true;
            this.ckbAutoSpray.Location = new System.Drawing.Point(11, 8);
            this.ckbAutoSpray.Name = "ckbAutoSpray";
            this.ckbAutoSpray.Size = new System.Drawing.Size(348, 16);
            this.ckbAutoSpray.TabIndex = 46;
            this.ckbAutoSpray.Text = "触发自动喷淋模式 是否直接喷淋(不直接喷淋 则为手动喷淋)";
            this.ckbAutoSpray.UseVisualStyleBackColor = true;
            // 
            // pnlModbus
            // 
            this.pnlModbus.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlModbus.Controls.Add(this.txtModbusAddr);
            this.pnlModbus.Controls.Add(this.lblModbusAddr);
            this.pnlModbus.Location = new System.Drawing.Point(7, 174);
            this.pnlModbus.Name = "pnlModbus";
            this.pnlModbus.Size = new System.Drawing.Size(414, 32);
            this.pnlModbus.TabIndex = 54;
            // 
            // txtModbusAddr
            // 
            this.txtModbusAddr.Location = new System.Drawing.Point(95, 6);
            this.txtModbusAddr.Max = 255;
            this.txtModbusAddr.Min = 0;
            this.txtModbusAddr.Name = "txtModbusAddr";
            this.txtModbusAddr.Size = new System.Drawing.Size(78, 21);
            this.txtModbusAddr.TabIndex = 51;
            this.txtModbusAddr.Text = "0";
            this.txtModbusAddr.TextInputType = CommonCtrl.LimitTextBox.InputType.Unsigned;
            // 
            // lblModbusAddr
            // 
            this.lblModbusAddr.AutoSize = true;
            this.lblModbusAddr.Location = new System.Drawing.Point(12, 11);
            this.lblModbusAddr.Name = "lblModbusAddr";
            this.lblModbusAddr.Size = new System.Drawing.Size(77, 12);
            this.lblModbusAddr.TabIndex = 50;
            this.lblModbusAddr.Text = "modbus_Addr:";
            // 
            // pnlPCandLine
            // 
            this.pnlPCandLine.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlPCandLine.Controls.Add(this.txtLineNo);
            this.pnlPCandLine.Controls.Add(this.lblLineNo);
            this.pnlPCandLine.Controls.Add(this.txtPCNo);
            this.pnlPCandLine.Controls.Add(this.lblPCNo);
            this.pnlPCandLine.Location = new System.Drawing.Point(7, 212);
            this.pnlPCandLine.Name = "pnlPCandLine";
            this.pnlPCandLine.Size = new System.Drawing.Size(414, 32);
            this.pnlPCandLine.TabIndex = 55;
            // 
            // txtLineNo
            // 
            this.txtLineNo.Location = new System.Drawing.Point(213, 6);
            this.txtLineNo.Max = 9999;
            this.txtLineNo.Min = 0;
            this.txtLineNo.Name = "txtLineNo";
            this.txtLineNo.Size = new System.Drawing.Size(74, 21);
            this.txtLineNo.TabIndex = 53;
            this.txtLineNo.Text = "0";
            this.txtLineNo.TextInputType = CommonCtrl.LimitTextBox.InputType.Unsigned;
            // 
            // lblLineNo
            // 
            this.lblLineNo.AutoSize = true;
            this.lblLineNo.Location = new System.Drawing.Point(165, 11);
            this.lblLineNo.Name = "lblLineNo";
            this.lblLineNo.Size = new System.Drawing.Size(47, 12);
            this.lblLineNo.TabIndex = 52;
            this.lblLineNo.Text = "LineNo:";
            // 
            // txtPCNo
            // 
            this.txtPCNo.Location = new System.Drawing.Point(53, 6);
            this.txtPCNo.Max = 9999;
            this.txtPCNo.Min = 0;
            this.txtPCNo.Name = "txtPCNo";
            this.txtPCNo.Size = new System.Drawing.Size(78, 21);
            this.txtPCNo.TabIndex = 51;
            this.txtPCNo.Text = "0";
            this.txtPCNo.TextInputType = CommonCtrl.LimitTextBox.InputType.Unsigned;
            // 
            // lblPCNo
            // 
            this.lblPCNo.AutoSize = true;
            this.lblPCNo.Location = new System.Drawing.Point(12, 11);
            this.lblPCNo.Name = "lblPCNo";
            this.lblPCNo.Size = new System.Drawing.Size(35, 12);
            this.lblPCNo.TabIndex = 50;
            this.lblPCNo.Text = "PCNo:";
            // 
            // grpLocationMappingTable
            // 
            this.grpLocationMappingTable.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.grpLocationMappingTable.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grpLocationMappingTable.Controls.Add(this.dataGridViewLocationMappingTable);
            this.grpLocationMappingTable.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.grpLocationMappingTable.Location = new System.Drawing.Point(7, 252);
            this.grpLocationMappingTable.Name = "grpLocationMappingTable";
            this.grpLocationMappingTable.Size = new System.Drawing.Size(414, 192);
            this.grpLocationMappingTable.TabIndex = 70;
            this.grpLocationMappingTable.TabStop = false;
            this.grpLocationMappingTable.Text = "库位映射关系表";
            // 
            // dataGridViewLocationMappingTable
            // 
            this.dataGridViewLocationMappingTable.AllowUserToResizeRows = false;
            this.dataGridViewLocationMappingTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewLocationMappingTable.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewLocationMappingTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLocationMappingTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDeviceID,
            this.colUnit,
            this.colRow,
            this.colColumn,
            this.colLayer,
            this.colfree});
            this.dataGridViewLocationMappingTable.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridViewLocationMappingTable.Location = new System.Drawing.Point(3, 17);
            this.dataGridViewLocationMappingTable.Name = "dataGridViewLocationMappingTable";
            this.dataGridViewLocationMappingTable.RowHeadersVisible = false;
            this.dataGridViewLocationMappingTable.RowTemplate.Height = 23;
            this.dataGridViewLocationMappingTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewLocationMappingTable.Size = new System.Drawing.Size(408, 169);
            this.dataGridViewLocationMappingTable.TabIndex = 7;
            // 
            // colDeviceID
            // 
            this.colDeviceID.HeaderText = "设备号";
            this.colDeviceID.Name = "colDeviceID";
            this.colDeviceID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colDeviceID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDeviceID.Width = 50;
            // 
            // colUnit
            // 
            this.colUnit.HeaderText = "单元号";
            this.colUnit.Name = "colUnit";
            this.colUnit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colUnit.Width = 50;
            // 
            // colRow
            // 
            this.colRow.HeaderText = "排";
            this.colRow.Name = "colRow";
            this.colRow.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRow.Width = 50;
            // 
            // colColumn
            // 
            this.colColumn.HeaderText = "列";
            this.colColumn.Name = "colColumn";
            this.colColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colColumn.Width = 50;
            // 
            // colLayer
            // 
            this.colLayer.HeaderText = "层";
            this.colLayer.Name = "colLayer";
            this.colLayer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colLayer.Width = 50;
            // 
            // colfree
            // 
            this.colfree.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colfree.HeaderText = "";
            this.colfree.Name = "colfree";
            this.colfree.ReadOnly = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripDelete});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(113, 26);
            // 
            // ToolStripDelete
            // 
            this.ToolStripDelete.Name = "ToolStripDelete";
            this.ToolStripDelete.Size = new System.Drawing.Size(112, 22);
            this.ToolStripDelete.Text = "删除行";
            this.ToolStripDelete.Click += new System.EventHandler(this.ToolStripDelete_Click);
            // 
            // pnlDetailsLog
            // 
            this.pnlDetailsLog.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlDetailsLog.Controls.Add(this.ckbDetailsLog);
            this.pnlDetailsLog.Location = new System.Drawing.Point(7, 450);
            this.pnlDetailsLog.Name = "pnlDetailsLog";
            this.pnlDetailsLog.Size = new System.Drawing.Size(411, 32);
            this.pnlDetailsLog.TabIndex = 57;
            // 
            // ckbDetailsLog
            // 
            this.ckbDetailsLog.AutoSize = true;
            this.ckbDetailsLog.Location = new System.Drawing.Point(10, 8);
            this.ckbDetailsLog.Name = "ckbDetailsLog";
            this.ckbDetailsLog.Size = new System.Drawing.Size(120, 16);
            this.ckbDetailsLog.TabIndex = 47;
            this.ckbDetailsLog.Text = "是否打印详细日志";
            this.ckbDetailsLog.UseVisualStyleBackColor = true;
            // 
            // pnlUseHeartBeat
            // 
            this.pnlUseHeartBeat.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlUseHeartBeat.Controls.Add(this.txtHeartBeatCycle);
            this.pnlUseHeartBeat.Controls.Add(this.ckbUseHeartBeat);
            this.pnlUseHeartBeat.Location = new System.Drawing.Point(7, 488);
            this.pnlUseHeartBeat.Name = "pnlUseHeartBeat";
            this.pnlUseHeartBeat.Size = new System.Drawing.Size(411, 32);
            this.pnlUseHeartBeat.TabIndex = 58;
            // 
            // txtHeartBeatCycle
            // 
            this.txtHeartBeatCycle.Location = new System.Drawing.Point(262, 6);
            this.txtHeartBeatCycle.Max = 600;
            this.txtHeartBeatCycle.Min = 3;
            this.txtHeartBeatCycle.Name = "txtHeartBeatCycle";
            this.txtHeartBeatCycle.Size = new System.Drawing.Size(82, 21);
            this.txtHeartBeatCycle.TabIndex = 54;
            this.txtHeartBeatCycle.Text = "5";
            this.txtHeartBeatCycle.TextInputType = CommonCtrl.LimitTextBox.InputType.IntType;
            // 
            // ckbUseHeartBeat
            // 
            this.ckbUseHeartBeat.AutoSize = true;
            this.ckbUseHeartBeat.Location = new System.Drawing.Point(10, 8);
            this.ckbUseHeartBeat.Name = "ckbUseHeartBeat";
            this.ckbUseHeartBeat.Size = new System.Drawing.Size(246, 16);
            this.ckbUseHeartBeat.TabIndex = 47;
            this.ckbUseHeartBeat.Text = "是否使用心跳包功能,心跳周期(3-600 s):";
            this.ckbUseHeartBeat.UseVisualStyleBackColor = true;
            // 
            // pnlFireAlarmIntervalTime
            // 
            this.pnlFireAlarmIntervalTime.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlFireAlarmIntervalTime.Controls.Add(this.ckbMachineSpray);
            this.pnlFireAlarmIntervalTime.Controls.Add(this.lblFireAlarmIntervalTime);
            this.pnlFireAlarmIntervalTime.Controls.Add(this.txtFireAlarmIntervalTime);
            this.pnlFireAlarmIntervalTime.Location = new System.Drawing.Point(7, 526);
            this.pnlFireAlarmIntervalTime.Name = "pnlFireAlarmIntervalTime";
            this.pnlFireAlarmIntervalTime.Size = new System.Drawing.Size(411, 56);
            this.pnlFireAlarmIntervalTime.TabIndex = 71;
            // 
            // ckbMachineSpray
            // 
            this.ckbMachineSpray.AutoSize = true;
            this.ckbMachineSpray.Location = new System.Drawing.Point(10, 32);
            this.ckbMachineSpray.Name = "ckbMachineSpray";
            this.ckbMachineSpray.Size = new System.Drawing.Size(72, 16);
            this.ckbMachineSpray.TabIndex = 56;
            this.ckbMachineSpray.Text = "整机喷淋";
            this.toolTip1.SetToolTip(this.ckbMachineSpray, "整机喷淋，在整机(设备)下所有通道中，连续出现火警信息时，在设置的间隔时间内，不再发送火警喷淋。");
            this.ckbMachineSpray.UseVisualStyleBackColor = true;
            // 
            // lblFireAlarmIntervalTime
            // 
            this.lblFireAlarmIntervalTime.AutoSize = true;
            this.lblFireAlarmIntervalTime.Location = new System.Drawing.Point(10, 12);
            this.lblFireAlarmIntervalTime.Name = "lblFireAlarmIntervalTime";
            this.lblFireAlarmIntervalTime.Size = new System.Drawing.Size(305, 12);
            this.lblFireAlarmIntervalTime.TabIndex = 55;
            this.lblFireAlarmIntervalTime.Text = "喷淋后设定时间内不再进行第二次喷淋动作（0-6000 s）";
            // 
            // txtFireAlarmIntervalTime
            // 
            this.txtFireAlarmIntervalTime.Location = new System.Drawing.Point(262, 32);
            this.txtFireAlarmIntervalTime.Max = 6000;
            this.txtFireAlarmIntervalTime.Min = 0;
            this.txtFireAlarmIntervalTime.Name = "txtFireAlarmIntervalTime";
            this.txtFireAlarmIntervalTime.Size = new System.Drawing.Size(82, 21);
            this.txtFireAlarmIntervalTime.TabIndex = 54;
            this.txtFireAlarmIntervalTime.Text = "10";
            this.txtFireAlarmIntervalTime.TextInputType = CommonCtrl.LimitTextBox.InputType.Unsigned;
            // 
            // pnlGasCylinderAbnormality
            // 
            this.pnlGasCylinderAbnormality.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlGasCylinderAbnormality.Controls.Add(this.lblCylinderAbnormalityUpperLimit);
            this.pnlGasCylinderAbnormality.Controls.Add(this.lblCylinderAbnormalityUpper);
            this.pnlGasCylinderAbnormality.Controls.Add(this.lblCylinderAbnormalityLowerLimit);
            this.pnlGasCylinderAbnormality.Controls.Add(this.txtCylinderAbnormalityUpper);
            this.pnlGasCylinderAbnormality.Controls.Add(this.lblCylinderAbnormalityLower);
            this.pnlGasCylinderAbnormality.Controls.Add(this.txtCylinderAbnormalityLower);
            this.pnlGasCylinderAbnormality.Location = new System.Drawing.Point(7, 588);
            this.pnlGasCylinderAbnormality.Name = "pnlGasCylinderAbnormality";
            this.pnlGasCylinderAbnormality.Size = new System.Drawing.Size(411, 56);
            this.pnlGasCylinderAbnormality.TabIndex = 59;
            // 
            // lblCylinderAbnormalityUpperLimit
            // 
            this.lblCylinderAbnormalityUpperLimit.AutoSize = true;
            this.lblCylinderAbnormalityUpperLimit.Location = new System.Drawing.Point(167, 12);
            this.lblCylinderAbnormalityUpperLimit.Name = "lblCylinderAbnormalityUpperLimit";
            this.lblCylinderAbnormalityUpperLimit.Size = new System.Drawing.Size(29, 12);
            this.lblCylinderAbnormalityUpperLimit.TabIndex = 56;
            this.lblCylinderAbnormalityUpperLimit.Text = "异常";
            // 
            // lblCylinderAbnormalityUpper
            // 
            this.lblCylinderAbnormalityUpper.AutoSize = true;
            this.lblCylinderAbnormalityUpper.Location = new System.Drawing.Point(12, 12);
            this.lblCylinderAbnormalityUpper.Name = "lblCylinderAbnormalityUpper";
            this.lblCylinderAbnormalityUpper.Size = new System.Drawing.Size(59, 12);
            this.lblCylinderAbnormalityUpper.TabIndex = 55;
            this.lblCylinderAbnormalityUpper.Text = "气瓶值 >=";
            // 
            // lblCylinderAbnormalityLowerLimit
            // 
            this.lblCylinderAbnormalityLowerLimit.AutoSize = true;
            this.lblCylinderAbnormalityLowerLimit.Location = new System.Drawing.Point(167, 35);
            this.lblCylinderAbnormalityLowerLimit.Name = "lblCylinderAbnormalityLowerLimit";
            this.lblCylinderAbnormalityLowerLimit.Size = new System.Drawing.Size(29, 12);
            this.lblCylinderAbnormalityLowerLimit.TabIndex = 75;
            this.lblCylinderAbnormalityLowerLimit.Text = "异常";
            // 
            // txtCylinderAbnormalityUpper
            // 
            this.txtCylinderAbnormalityUpper.Location = new System.Drawing.Point(79, 9);
            this.txtCylinderAbnormalityUpper.Max = 999999;
            this.txtCylinderAbnormalityUpper.Min = -999999;
            this.txtCylinderAbnormalityUpper.Name = "txtCylinderAbnormalityUpper";
            this.txtCylinderAbnormalityUpper.Size = new System.Drawing.Size(82, 21);
            this.txtCylinderAbnormalityUpper.TabIndex = 54;
            this.txtCylinderAbnormalityUpper.Text = "-1000";
            this.txtCylinderAbnormalityUpper.TextInputType = CommonCtrl.LimitTextBox.InputType.IntType;
            // 
            // lblCylinderAbnormalityLower
            // 
            this.lblCylinderAbnormalityLower.AutoSize = true;
            this.lblCylinderAbnormalityLower.Location = new System.Drawing.Point(12, 35);
            this.lblCylinderAbnormalityLower.Name = "lblCylinderAbnormalityLower";
            this.lblCylinderAbnormalityLower.Size = new System.Drawing.Size(59, 12);
            this.lblCylinderAbnormalityLower.TabIndex = 74;
            this.lblCylinderAbnormalityLower.Text = "气瓶值 <=";
            // 
            // txtCylinderAbnormalityLower
            // 
            this.txtCylinderAbnormalityLower.Location = new System.Drawing.Point(79, 32);
            this.txtCylinderAbnormalityLower.Max = 999999;
            this.txtCylinderAbnormalityLower.Min = -999999;
            this.txtCylinderAbnormalityLower.Name = "txtCylinderAbnormalityLower";
            this.txtCylinderAbnormalityLower.Size = new System.Drawing.Size(82, 21);
            this.txtCylinderAbnormalityLower.TabIndex = 73;
            this.txtCylinderAbnormalityLower.Text = "-100";
            this.txtCylinderAbnormalityLower.TextInputType = CommonCtrl.LimitTextBox.InputType.IntType;
            // 
            // grpHeartbeatFunctionSelection
            // 
            this.grpHeartbeatFunctionSelection.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.grpHeartbeatFunctionSelection.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grpHeartbeatFunctionSelection.Controls.Add(this.rbCylinderValue);
            this.grpHeartbeatFunctionSelection.Controls.Add(this.rbHeartbeatPackage);
            this.grpHeartbeatFunctionSelection.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.grpHeartbeatFunctionSelection.Location = new System.Drawing.Point(7, 647);
            this.grpHeartbeatFunctionSelection.Name = "grpHeartbeatFunctionSelection";
            this.grpHeartbeatFunctionSelection.Size = new System.Drawing.Size(411, 43);
            this.grpHeartbeatFunctionSelection.TabIndex = 72;
            this.grpHeartbeatFunctionSelection.TabStop = false;
            this.grpHeartbeatFunctionSelection.Text = "心跳功能选择";
            // 
            // rbCylinderValue
            // 
            this.rbCylinderValue.AutoSize = true;
            this.rbCylinderValue.Location = new System.Drawing.Point(102, 21);
            this.rbCylinderValue.Name = "rbCylinderValue";
            this.rbCylinderValue.Size = new System.Drawing.Size(59, 16);
            this.rbCylinderValue.TabIndex = 1;
            this.rbCylinderValue.Text = "气瓶值";
            this.rbCylinderValue.UseVisualStyleBackColor = true;
            // 
            // rbHeartbeatPackage
            // 
            this.rbHeartbeatPackage.AutoSize = true;
            this.rbHeartbeatPackage.Checked = true;
            this.rbHeartbeatPackage.Location = new System.Drawing.Point(14, 21);
            this.rbHeartbeatPackage.Name = "rbHeartbeatPackage";
            this.rbHeartbeatPackage.Size = new System.Drawing.Size(59, 16);
            this.rbHeartbeatPackage.TabIndex = 0;
            this.rbHeartbeatPackage.TabStop = true;
            this.rbHeartbeatPackage.Text = "心跳包";
            this.rbHeartbeatPackage.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(12, 733);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(79, 20);
            this.panel1.TabIndex = 73;
            this.panel1.Visible = false;
            // 
            // pnlL52selectMode
            // 
            this.pnlL52selectMode.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlL52selectMode.Controls.Add(this.rbTCP_52);
            this.pnlL52selectMode.Controls.Add(this.rbTCP);
            this.pnlL52selectMode.Controls.Add(this.rbModBus_52);
            this.pnlL52selectMode.Location = new System.Drawing.Point(7, 696);
            this.pnlL52selectMode.Name = "pnlL52selectMode";
            this.pnlL52selectMode.Size = new System.Drawing.Size(411, 32);
            this.pnlL52selectMode.TabIndex = 74;
            // 
            // rbTCP
            // 
            this.rbTCP.AutoSize = true;
            this.rbTCP.Location = new System.Drawing.Point(102, 8);
            this.rbTCP.Name = "rbTCP";
            this.rbTCP.Size = new System.Drawing.Size(41, 16);
            this.rbTCP.TabIndex = 3;
            this.rbTCP.Text = "TCP";
            this.rbTCP.UseVisualStyleBackColor = true;
            this.rbTCP.CheckedChanged += new System.EventHandler(this.rbTCP_CheckedChanged);
            // 
            // rbModBus_52
            // 
            this.rbModBus_52.AutoSize = true;
            this.rbModBus_52.Checked = true;
            this.rbModBus_52.Location = new System.Drawing.Point(14, 8);
            this.rbModBus_52.Name = "rbModBus_52";
            this.rbModBus_52.Size = new System.Drawing.Size(77, 16);
            this.rbModBus_52.TabIndex = 2;
            this.rbModBus_52.TabStop = true;
            this.rbModBus_52.Text = "ModBus_52";
            this.rbModBus_52.UseVisualStyleBackColor = true;
            this.rbModBus_52.CheckedChanged += new System.EventHandler(this.rbModBus_CheckedChanged);
            // 
            // rbTCP_52
            // 
            this.rbTCP_52.AutoSize = true;
            this.rbTCP_52.Location = new System.Drawing.Point(155, 8);
            this.rbTCP_52.Name = "rbTCP_52";
            this.rbTCP_52.Size = new System.Drawing.Size(59, 16);
            this.rbTCP_52.TabIndex = 4;
            this.rbTCP_52.Text = "TCP_52";
            this.rbTCP_52.UseVisualStyleBackColor = true;
            this.rbTCP_52.CheckedChanged += new System.EventHandler(this.rbTCP_52_CheckedChanged);
            // 
            // AutoLineConfigFireAlarm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(467, 560);
            this.Controls.Add(this.pnlStartFireAlarm);
            this.Controls.Add(this.pnlL52selectMode);
            this.Controls.Add(this.grpCommTerminal);
            this.Controls.Add(this.pnlFireAlarmAutoLineRemark);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.grpHeartbeatFunctionSelection);
            this.Controls.Add(this.pnlGasCylinderAbnormality);
            this.Controls.Add(this.pnlFireAlarmIntervalTime);
            this.Controls.Add(this.pnlUseHeartBeat);
            this.Controls.Add(this.pnlDetailsLog);
            this.Controls.Add(this.grpLocationMappingTable);
            this.Controls.Add(this.pnlPCandLine);
            this.Controls.Add(this.pnlModbus);
            this.Controls.Add(this.pnlAutoSpray);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoLineConfigFireAlarm";
            this.Text = "AutoLineConfigFireAlarm";
            this.pnlStartFireAlarm.ResumeLayout(false);
            this.pnlStartFireAlarm.PerformLayout();
            this.grpCommTerminal.ResumeLayout(false);
            this.grpCommTerminal.PerformLayout();
            this.pnlFireAlarmAutoLineRemark.ResumeLayout(false);
            this.pnlFireAlarmAutoLineRemark.PerformLayout();
            this.pnlAutoSpray.ResumeLayout(false);
            this.pnlAutoSpray.PerformLayout();
            this.pnlModbus.ResumeLayout(false);
            this.pnlModbus.PerformLayout();
            this.pnlPCandLine.ResumeLayout(false);
            this.pnlPCandLine.PerformLayout();
            this.grpLocationMappingTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLocationMappingTable)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.pnlDetailsLog.ResumeLayout(false);
            this.pnlDetailsLog.PerformLayout();
            this.pnlUseHeartBeat.ResumeLayout(false);
            this.pnlUseHeartBeat.PerformLayout();
            this.pnlFireAlarmIntervalTime.ResumeLayout(false);
            this.pnlFireAlarmIntervalTime.PerformLayout();
            this.pnlGasCylinderAbnormality.ResumeLayout(false);
            this.pnlGasCylinderAbnormality.PerformLayout();
            this.grpHeartbeatFunctionSelection.ResumeLayout(false);
            this.grpHeartbeatFunctionSelection.PerformLayout();
            this.pnlL52selectMode.ResumeLayout(false);
            this.pnlL52selectMode.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
