/*
 * Shows, in a dialog, a read-only grid of the channels attached to one log entry. The caller sets
 * LogType, ListChl and optionally Tip after construction and before the form is shown. The
 * constructor builds the controls and applies the default localized headers. The Load handler then
 * renames or hides columns for the log type and adds one row per channel. When Tip leaves the
 * label hidden, the grid fills the whole form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Resource = Common.Resource;

namespace BTS.RigthMenuView
{
    public class ViewLogChlInfo : Form
    {
        #region 变量
        /// <summary>
        /// Only the Load handler reads this list, so replacing it or adding to it after the form
        /// has loaded does not change the grid.
        /// </summary>
        List<Channel> _listChl = new List<Channel>();
        /// <summary>
        /// Chooses the column headers and which Channel field fills the sixth column; it is read
        /// only during Load, so it must be set before the form is shown.
        /// </summary>
        private LogAction.LogType _logType;
        private string _tip = string.Empty;
        #endregion

        #region 属性
        public LogAction.LogType LogType
        {
            get { return _logType; }
            set { _logType = value; }
        }

        public List<Channel> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }

        public string Tip
        {
            get { return _tip; }
            set
            {
                // Blank or whitespace hides the label, but the text is still assigned. Load reads
                // the label's visibility to decide docking, so Tip must be set before the form is
                // shown.
                if (string.IsNullOrWhiteSpace(value))
                {
                    lblInfo.Visible = false;
                }
                else
                {
                    lblInfo.Visible = true;
                }

                lblInfo.Text = value;
            }
        }


        #endregion

        #region 构造
        public ViewLogChlInfo()
        {
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
            // Runs before Load, so the log-type header changes in Load overwrite these defaults
            // rather than being overwritten by them.
            RefreshLanguage();
        }
        /// <summary>
        /// 刷新语言
        /// </summary>
        private void RefreshLanguage()
        {
            this.Text = Resource.Resource.ChlInfo;
            this.colIndex.HeaderText = Resource.Resource.index;
            this.colDevType.HeaderText = Resource.Resource.devType;
            this.colDevID.HeaderText = Resource.Resource.devID;
            this.colUnitID.HeaderText = Resource.Resource.unitID;
            this.colChlID.HeaderText = Resource.Resource.chlID;
            this.colRealChlID.HeaderText = Resource.Resource.realChlID;
            this.colBarcode.HeaderText = Resource.Resource.barcode;
        }

        #endregion

        #region 窗体显示
        private void ViewLogChlInfo_Load(object sender, EventArgs e)
        {
            // The sub-channel calculation log hides the real channel column and renames the last
            // column's header; the loop below still writes chl.Barcode into it.
            if (this._logType == LogAction.LogType.m副通道计算日志)
            {
                this.colBarcode.HeaderText = Resource.Resource.testID;
                this.colRealChlID.Visible = false;
            }
            else if (this._logType == LogAction.LogType.m设备主通道被修改日志 || this._logType == LogAction.LogType.m设备辅通道被修改日志)
            {
                this.colDevType.HeaderText = Resource.Resource.realDevType;
                this.colDevID.HeaderText = Resource.Resource.realDevID;
                this.colUnitID.HeaderText = Resource.Resource.realUnitID;
                this.colChlID.HeaderText = Resource.Resource.realChlID;
                this.colRealChlID.HeaderText = Resource.Resource.mapUnitID;
                this.colBarcode.HeaderText = Resource.Resource.mapChlID;
            }
            else if (this._logType == LogAction.LogType.m副通道使能日志)
            {
                // This header change pairs with the branch in the loop that writes TestID instead
                // of RealChlID for this log type.
                this.colRealChlID.HeaderText = Resource.Resource.testID;
            }
            foreach (var chl in this._listChl)
            {
                // Rows.Add appends at the end, so the last row is the new one. The index is
                // 1-based from row.Index, so the third channel shows 3. Cells are addressed by
                // column Name.
                dataGridView1.Rows.Add();
                var row = dataGridView1.Rows[dataGridView1.Rows.Count - 1];
                row.Cells[colIndex.Name].Value = row.Index + 1;
                row.Cells[colDevType.Name].Value = DevType.Text(chl.DevType);
                row.Cells[colDevID.Name].Value = chl.DevID;
                row.Cells[colUnitID.Name].Value = chl.UnitID;
                row.Cells[colChlID.Name].Value = chl.ChlID;
                if (this._logType == LogAction.LogType.m副通道使能日志)
                {
                    row.Cells[colRealChlID.Name].Value = chl.TestID;
                }
                else
                {
                    row.Cells[colRealChlID.Name].Value = chl.RealChlID;
                }

                row.Cells[colBarcode.Name].Value = chl.Barcode;
            }
            // The grid is only anchored by default; with no tip shown, docking to Fill lets it
            // take the space reserved for the label.
            if (!this.lblInfo.Visible)
            {
                this.dataGridView1.Dock = DockStyle.Fill;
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
        /// Builds the read-only, non-sortable columns in display order, with the barcode column
        /// filling leftover width. It also wires Load to ViewLogChlInfo_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView1 = new CommonCtrl.DataGridViewNF();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDevType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDevID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnitID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChlID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRealChlID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBarcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblInfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colDevType,
            this.colDevID,
            this.colUnitID,
            this.colChlID,
            this.colRealChlID,
            this.colBarcode});
            this.dataGridView1.Location = new System.Drawing.Point(1, 1);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(589, 346);
            this.dataGridView1.TabIndex = 0;
            // 
            // colIndex
            // 
            this.colIndex.HeaderText = "序号";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIndex.Width = 60;
            // 
            // colDevType
            // 
            this.colDevType.HeaderText = "设备类型";
            this.colDevType.Name = "colDevType";
            this.colDevType.ReadOnly = true;
            this.colDevType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDevType.Width = 80;
            // 
            // colDevID
            // 
            this.colDevID.HeaderText = "设备号";
            this.colDevID.Name = "colDevID";
            this.colDevID.ReadOnly = true;
            this.colDevID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDevID.Width = 80;
            // 
            // colUnitID
            // 
            this.colUnitID.HeaderText = "单元号";
            this.colUnitID.Name = "colUnitID";
            this.colUnitID.ReadOnly = true;
            this.colUnitID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colUnitID.Width = 80;
            // 
            // colChlID
            // 
            this.colChlID.HeaderText = "通道号";
            this.colChlID.Name = "colChlID";
            this.colChlID.ReadOnly = true;
            this.colChlID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colChlID.Width = 80;
            // 
            // colRealChlID
            // 
            this.colRealChlID.HeaderText = "真实通道号";
            this.colRealChlID.Name = "colRealChlID";
            this.colRealChlID.ReadOnly = true;
            this.colRealChlID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRealChlID.Width = 80;
            // 
            // colBarcode
            // 
            this.colBarcode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colBarcode.HeaderText = "条码";
            this.colBarcode.MinimumWidth = 60;
            this.colBarcode.Name = "colBarcode";
            this.colBarcode.ReadOnly = true;
            this.colBarcode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new System.Drawing.Point(22, 364);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(23, 12);
            this.lblInfo.TabIndex = 1;
            this.lblInfo.Text = "tip";
            this.lblInfo.Visible = false;
            // 
            // ViewLogChlInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(590, 394);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.lblInfo);
            this.MinimizeBox = false;
            this.Name = "ViewLogChlInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "通道信息";
            this.Load += new System.EventHandler(this.ViewLogChlInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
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
        private DataGridViewTextBoxColumn colIndex;
        private DataGridViewTextBoxColumn colDevType;
        private DataGridViewTextBoxColumn colDevID;
        private DataGridViewTextBoxColumn colUnitID;
        private DataGridViewTextBoxColumn colChlID;
        private DataGridViewTextBoxColumn colRealChlID;
        private DataGridViewTextBoxColumn colBarcode;
        private Label lblInfo;
        #endregion
    }
}
