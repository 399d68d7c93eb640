/*
 * Shows two channel lists side by side in a dialog, ListChl1 in the left grid and ListChl2 in the
 * right, with an arrow label between them and device type and ID labels below. The caller sets
 * LogType, ListChl1, ListChl2, Msg and Tip before showing the form. Load fills both grids through
 * Init and then sets the labels and headers by log type. For the internal channel mapping change
 * log, each Channel fills one row with fields placed under renamed columns, and Msg supplies the
 * device number. For other log types, every channel row is followed by one row per auxiliary
 * channel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Resource = Common.Resource;
using ResourceCommon = Common.Resource.Resource;

namespace BTS.RigthMenuView
{
    public class ViewLogChlInfoMapChg : Form
    {
        #region 变量
        List<Channel> _listChl1 = new List<Channel>();
        List<Channel> _listChl2 = new List<Channel>();
        private LogAction.LogType _logType;
        private string _tip = string.Empty;
        #endregion

        #region 属性
        public LogAction.LogType LogType
        {
            get { return _logType; }
            set { _logType = value; }
        }

        public List<Channel> ListChl1
        {
            get { return _listChl1; }
            set { _listChl1 = value; }
        }
        public List<Channel> ListChl2
        {
            get { return _listChl2; }
            set { _listChl2 = value; }
        }

        /// <summary>
        /// Read only in Load, and only for the internal channel mapping change log, where it
        /// becomes the device ID text; other log types ignore it.
        /// </summary>
        public String Msg { get; set; }

        public string Tip
        {
            get { return _tip; }
            set
            {

                // The text is always assigned, and a non-blank value shows the label. A blank
                // value never hides it again; the label starts hidden only because the designer
                // sets it so.
                lblInfo.Text = value;
                if (!string.IsNullOrWhiteSpace(value))
                {
                    lblInfo.Visible = true;
                }
            }
        }

        #endregion

        #region 构造
        public ViewLogChlInfoMapChg()
        {
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
            RefreshLanguage();            
        }
        /// <summary>
        /// 刷新语言
        /// </summary>
        private void RefreshLanguage()
        {
            this.Text = Resource.Resource.ChlInfo;
            this.colIndex1.HeaderText = Resource.Resource.index;
            this.colUnitID1.HeaderText = Resource.Resource.unitID;
            this.colChlID1.HeaderText = Resource.Resource.chlID;
            this.colAuxID1.HeaderText = Resource.Resource.auxChl;
            this.colRealChlID1.HeaderText = Resource.Resource.realChlID;
            this.colChlType1.HeaderText = Resource.Resource.chlType;

            this.colIndex2.HeaderText = Resource.Resource.index;
            this.colUnitID2.HeaderText = Resource.Resource.unitID;
            this.colChlID2.HeaderText = Resource.Resource.chlID;
            this.colAuxID2.HeaderText = Resource.Resource.auxChl;
            this.colRealChlID2.HeaderText = Resource.Resource.realChlID;
            this.colChlType2.HeaderText = Resource.Resource.chlType;
            this.lblDevType.Text = Resource.Resource.devType;
            this.lblDevID.Text = Resource.Resource.devID;
        }

        #endregion

        #region 窗体显示

        private void ViewLogChlInfo_Load(object sender, EventArgs e)
        {
            // Both grids are filled before the log-type check below. Init itself branches on
            // _logType, so LogType must already be set when the form loads.
            Init(this._listChl1,dataGridView1);
            Init(this._listChl2,dataGridView2);
            if (this._logType == LogAction.LogType.m内通道映射被修改日志)
            {
                // The device type label formats the enum member itself, not DevType.Text, so it
                // shows the member's name.
                lblDevType.Text = string.Format("{0}:{1}", ResourceCommon.devType, DevType.type.floor_中间数据);
                lblDevID.Text = string.Format("{0}:{1}", ResourceCommon.devID, Msg);
                colUnitID1.HeaderText = ResourceCommon.realUnitID;
                colChlID1.HeaderText = ResourceCommon.realChlID;
                colAuxID1.HeaderText = ResourceCommon.realDevID;
                colRealChlID1.HeaderText = ResourceCommon.mapUnitID;
                colChlType1.HeaderText = ResourceCommon.mapChlID;
                colUnitID2.HeaderText = ResourceCommon.realUnitID;
                colChlID2.HeaderText = ResourceCommon.realChlID;
                colAuxID2.HeaderText = ResourceCommon.realDevID;
                colRealChlID2.HeaderText = ResourceCommon.mapUnitID;
                colChlType2.HeaderText = ResourceCommon.mapChlID;
                // Returning here skips the device labels taken from the lists below; this log type
                // gets its labels from the constant and Msg instead.
                return;
                
            }
            // The device labels come from the first channel of the left list, or else the right
            // list. If both lists are empty, both labels are hidden.
            if (_listChl1.Count > 0)
            {
                lblDevType.Text = string.Format("{0}:{1}", ResourceCommon.devType, DevType.Text(_listChl1[0].DevType));
                lblDevID.Text = string.Format("{0}:{1}", ResourceCommon.devID, _listChl1[0].DevID);
            }
            else if (_listChl2.Count > 0)
            {
                lblDevType.Text = string.Format("{0}:{1}", ResourceCommon.devType, DevType.Text(_listChl2[0].DevType));
                lblDevID.Text = string.Format("{0}:{1}", ResourceCommon.devID, _listChl2[0].DevID);
            }
            else
            {
                lblDevType.Visible = false;
                lblDevID.Visible = false;
            }                        
        }

        /// <summary>
        /// Writes into whichever grid it is given, but uses the left grid's column indexes. This
        /// works for dataGridView2 only because both grids declare the same six columns in the same
        /// order. Index numbering runs across auxiliary rows too: a channel with two auxiliary
        /// channels takes rows 1 to 3, and the next channel starts at 4.
        /// </summary>
        public void Init(List<Channel> listChl, DataGridView dataGridView)
        {
            foreach (var chl in listChl)
            {
                dataGridView.Rows.Add();
                var row = dataGridView.Rows[dataGridView.Rows.Count - 1];
                row.Cells[colIndex1.Index].Value = row.Index + 1;
                row.Cells[colUnitID1.Index].Value = chl.UnitID;
                row.Cells[colChlID1.Index].Value = chl.ChlID;
                if (this._logType == LogAction.LogType.m内通道映射被修改日志)
                {
                    // These fields match the headers Load renames for this log type: DevID goes
                    // under real device, the integer ChlType under mapped unit, and RealChlID
                    // under mapped channel.
                    row.Cells[colAuxID1.Index].Value = chl.DevID;
                    row.Cells[colRealChlID1.Index].Value = (int)chl.ChlType;
                    row.Cells[colChlType1.Index].Value = chl.RealChlID;
                }
                else
                {
                    // The main channel row gets the fixed values 0 in the auxiliary column and 1
                    // in the type column. The loop below then adds one row per entry in
                    // ListAuxChl, repeating the parent's unit and channel IDs beside the entry's
                    // own AuxID, RealChlID and integer ChlType.
                    row.Cells[colAuxID1.Index].Value = 0;
                    row.Cells[colRealChlID1.Index].Value = chl.RealChlID;
                    row.Cells[colChlType1.Index].Value = 1;
                    foreach (var chl2 in chl.ListAuxChl)
                    {
                        dataGridView.Rows.Add();
                        row = dataGridView.Rows[dataGridView.Rows.Count - 1];
                        row.Cells[colIndex1.Index].Value = row.Index + 1;
                        row.Cells[colUnitID1.Index].Value = chl.UnitID;
                        row.Cells[colChlID1.Index].Value = chl.ChlID;
                        row.Cells[colAuxID1.Index].Value = chl2.AuxID;
                        row.Cells[colRealChlID1.Index].Value = chl2.RealChlID;
                        row.Cells[colChlType1.Index].Value = (int)chl2.ChlType;
                    }
                }                
            }
        }

        #endregion

        #region 窗体内置方法
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out a fixed-size, non-resizable dialog with two 400-pixel grids, the "==&gt;" label
        /// between them, and the device labels and hidden tip label along the bottom. It also wires
        /// Load to ViewLogChlInfo_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView1 = new CommonCtrl.DataGridViewNF();
            this.colIndex1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnitID1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChlID1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAuxID1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRealChlID1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChlType1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView2 = new CommonCtrl.DataGridViewNF();
            this.colIndex2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnitID2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChlID2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAuxID2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRealChlID2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChlType2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblInfo = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblDevType = new System.Windows.Forms.Label();
            this.lblDevID = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex1,
            this.colUnitID1,
            this.colChlID1,
            this.colAuxID1,
            this.colRealChlID1,
            this.colChlType1});
            this.dataGridView1.Location = new System.Drawing.Point(8, 1);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(400, 443);
            this.dataGridView1.TabIndex = 0;
            // 
            // colIndex1
            // 
            this.colIndex1.HeaderText = "序号";
            this.colIndex1.Name = "colIndex1";
            this.colIndex1.ReadOnly = true;
            this.colIndex1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIndex1.Width = 50;
            // 
            // colUnitID1
            // 
            this.colUnitID1.HeaderText = "单元号";
            this.colUnitID1.Name = "colUnitID1";
            this.colUnitID1.ReadOnly = true;
            this.colUnitID1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colUnitID1.Width = 65;
            // 
            // colChlID1
            // 
            this.colChlID1.HeaderText = "通道号";
            this.colChlID1.Name = "colChlID1";
            this.colChlID1.ReadOnly = true;
            this.colChlID1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colChlID1.Width = 65;
            // 
            // colAuxID1
            // 
            this.colAuxID1.FillWeight = 80F;
            this.colAuxID1.HeaderText = "辅助通道号";
            this.colAuxID1.Name = "colAuxID1";
            this.colAuxID1.ReadOnly = true;
            this.colAuxID1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colAuxID1.Width = 70;
            // 
            // colRealChlID1
            // 
            this.colRealChlID1.HeaderText = "真实通道号";
            this.colRealChlID1.Name = "colRealChlID1";
            this.colRealChlID1.ReadOnly = true;
            this.colRealChlID1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRealChlID1.Width = 75;
            // 
            // colChlType1
            // 
            this.colChlType1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colChlType1.FillWeight = 80F;
            this.colChlType1.HeaderText = "通道类型";
            this.colChlType1.MinimumWidth = 60;
            this.colChlType1.Name = "colChlType1";
            this.colChlType1.ReadOnly = true;
            this.colChlType1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            this.dataGridView2.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex2,
            this.colUnitID2,
            this.colChlID2,
            this.colAuxID2,
            this.colRealChlID2,
            this.colChlType2});
            this.dataGridView2.Location = new System.Drawing.Point(443, 1);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.RowTemplate.Height = 23;
            this.dataGridView2.Size = new System.Drawing.Size(400, 443);
            this.dataGridView2.TabIndex = 2;
            // 
            // colIndex2
            // 
            this.colIndex2.HeaderText = "序号";
            this.colIndex2.Name = "colIndex2";
            this.colIndex2.ReadOnly = true;
            this.colIndex2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIndex2.Width = 50;
            // 
            // colUnitID2
            // 
            this.colUnitID2.HeaderText = "单元号";
            this.colUnitID2.Name = "colUnitID2";
            this.colUnitID2.ReadOnly = true;
            this.colUnitID2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colUnitID2.Width = 65;
            // 
            // colChlID2
            // 
            this.colChlID2.HeaderText = "通道号";
            this.colChlID2.Name = "colChlID2";
            this.colChlID2.ReadOnly = true;
            this.colChlID2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colChlID2.Width = 65;
            // 
            // colAuxID2
            // 
            this.colAuxID2.FillWeight = 80F;
            this.colAuxID2.HeaderText = "辅助通道号";
            this.colAuxID2.Name = "colAuxID2";
            this.colAuxID2.ReadOnly = true;
            this.colAuxID2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colAuxID2.Width = 70;
            // 
            // colRealChlID2
            // 
            this.colRealChlID2.HeaderText = "真实通道号";
            this.colRealChlID2.Name = "colRealChlID2";
            this.colRealChlID2.ReadOnly = true;
            this.colRealChlID2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRealChlID2.Width = 75;
            // 
            // colChlType2
            // 
            this.colChlType2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colChlType2.FillWeight = 80F;
            this.colChlType2.HeaderText = "通道类型";
            this.colChlType2.MinimumWidth = 60;
            this.colChlType2.Name = "colChlType2";
            this.colChlType2.ReadOnly = true;
            this.colChlType2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new System.Drawing.Point(306, 460);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(23, 12);
            this.lblInfo.TabIndex = 1;
            this.lblInfo.Text = "tip";
            this.lblInfo.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(414, 207);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "==>";
            // 
            // lblDevType
            // 
            this.lblDevType.AutoSize = true;
            this.lblDevType.Location = new System.Drawing.Point(16, 460);
            this.lblDevType.Name = "lblDevType";
            this.lblDevType.Size = new System.Drawing.Size(53, 12);
            this.lblDevType.TabIndex = 4;
            this.lblDevType.Text = "设备类型";
            // 
            // lblDevID
            // 
            this.lblDevID.AutoSize = true;
            this.lblDevID.Location = new System.Drawing.Point(166, 460);
            this.lblDevID.Name = "lblDevID";
            this.lblDevID.Size = new System.Drawing.Size(41, 12);
            this.lblDevID.TabIndex = 5;
            this.lblDevID.Text = "设备号";
            // 
            // ViewLogChlInfoMapChg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(853, 491);
            this.Controls.Add(this.lblDevID);
            this.Controls.Add(this.lblDevType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.dataGridView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ViewLogChlInfoMapChg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "通道信息";
            this.Load += new System.EventHandler(this.ViewLogChlInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region 内置变量
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;
        private CommonCtrl.DataGridViewNF dataGridView1;
        private DataGridViewTextBoxColumn colIndex1;
        private DataGridViewTextBoxColumn colUnitID1;
        private DataGridViewTextBoxColumn colChlID1;
        private DataGridViewTextBoxColumn colAuxID1;
        private DataGridViewTextBoxColumn colRealChlID1;
        private DataGridViewTextBoxColumn colChlType1;
        private CommonCtrl.DataGridViewNF dataGridView2;
        private DataGridViewTextBoxColumn colIndex2;
        private DataGridViewTextBoxColumn colUnitID2;
        private DataGridViewTextBoxColumn colChlID2;
        private DataGridViewTextBoxColumn colAuxID2;
        private DataGridViewTextBoxColumn colRealChlID2;
        private DataGridViewTextBoxColumn colChlType2;
        private Label lblInfo;
        private Label label1;
        private Label lblDevType;
        private Label lblDevID;
        #endregion
    }
}
