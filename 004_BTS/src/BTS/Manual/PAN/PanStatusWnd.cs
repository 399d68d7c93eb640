/*
 * Shows a grid of per-device pan status for every device of every client in the shared client
 * dictionary, refreshed from an external timer. OnTimer calls RefreshDevCount only while the
 * window is visible. RefreshDevCount rebuilds a sorted snapshot list, sets the grid's row count
 * and invalidates it. The virtual-mode grid then pulls each cell through
 * dataGridView1_CellValueNeeded, which colors and labels the cell from that snapshot. Closing only
 * hides the window until AllDispose is set, so one instance can be shown again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonCtrl;
using Network;
using Common;
using Resource = Common.Resource;

namespace BTS.Manual.PAN
{
    public class PanStatusWnd : Form
    {
        /// <summary>
        /// One grid row, filled at refresh time so the grid reads a fixed list between timer ticks
        /// rather than live Device objects.
        /// </summary>
        private class PanStatus
        {
            /// <summary>
            /// Service
            /// </summary>
            public string Svr { get; set; }
            /// <summary>
            /// Service IP
            /// </summary>
            public string SvrIP { get; set; }
            /// <summary>
            /// Device Type
            /// </summary>
            public DevType.type DevType { get; set; }
            /// <summary>
            /// Device
            /// </summary>
            public string Dev { get; set; }
            /// <summary>
            /// Device ID
            /// </summary>
            public ushort DevID { get; set; }
            /// <summary>
            /// Pan status
            /// </summary>
            public Device.PLCWholeStatus.Status Status { get; set; }
            /// <summary>
            /// Service online
            /// </summary>
            public bool SvrOnLine { get; set; }
            /// <summary>
            /// Device online
            /// </summary>
            public bool DevOnLine { get; set; }
        }

        #region Variable

        /// <summary>
        /// While false, a close request hides the form instead of disposing it.
        /// </summary>
        private bool _allowDispose = false;

        /// <summary>
        /// Replaced as a whole on each refresh; list index equals grid row index.
        /// </summary>
        private List<PanStatus> _listDev = new List<PanStatus>();
        private SysConfigParam _sysConfig = new SysConfigParam();
        /// <summary>
        /// The constructor replaces this with the caller's dictionary reference, so clients added
        /// or removed by the caller show up on the next refresh.
        /// </summary>
        private Dictionary<string, Client> _dicClient = new Dictionary<string, Client>();

        private IContainer components = null;
        private DataGridViewNF dataGridView1;
        private DataGridViewTextBoxColumn colSvr;
        private DataGridViewTextBoxColumn colDevType;
        private DataGridViewTextBoxColumn colDevID;
        private DataGridViewTextBoxColumn colPanStatus;

        #endregion

        #region Property

        /// <summary>
        /// Set to true before closing the form when it must really be disposed.
        /// </summary>
        public bool AllDispose
        {
            get { return _allowDispose; }
            set { _allowDispose = value; }
        }

        public SysConfigParam SysConfig
        {
            get { return _sysConfig; }
        }

        public Dictionary<string, Client> DicClient
        {
            get { return _dicClient; }
        }

        #endregion

        /// <summary>
        /// InitializeComponent must run first, because the columns that ShowDevType and
        /// RefreshLanguage touch are created there.
        /// </summary>
        public PanStatusWnd(SysConfigParam sysConfig, Dictionary<string, Client> dicClient)
        {
            InitializeComponent();
            this.Icon = ProgramImage.Icon;

            _sysConfig = sysConfig;
            _dicClient = dicClient;

            if (!_sysConfig.sysSet.ShowDevType)
            {
                colDevType.Visible = false;
            }

            // Overrides the header texts set in InitializeComponent with the current resource
            // strings; public so it can be rerun after a language change.
            this.RefreshLanguage();
        }

        public void RefreshLanguage()
        {
            this.Text = Resource.Resource.panStatus;

            this.colSvr.HeaderText = Resource.Resource.service;
            this.colDevType.HeaderText = Resource.Resource.devType;
            this.colDevID.HeaderText = Resource.Resource.device;
            this.colPanStatus.HeaderText = Resource.Resource.panStatus;
        }

        private void PanStatusWnd_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Unless disposal is allowed, the close is cancelled and the form is hidden; clearing
        /// Owner first detaches it from the owning window.
        /// </summary>
        private void PanStatusWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (!_allowDispose)
                {
                    this.Owner = null;
                    this.Hide();
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("PanStatusWnd_FormClosing " + ex.ToString());
            }
        }

        /// <summary>
        /// A hidden window skips the rebuild entirely, so data only goes stale while nobody can see
        /// it.
        /// </summary>
        public void OnTimer()
        {
            try
            {
                // 界面可见时刷新界面上的内容
                if (this.Visible)
                {
                    RefreshDevCount();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("PanStatusWnd OnTimer " + ex.ToString());
            }
        }

        #region 刷新界面

        /// <summary>
        /// Builds a fresh list from every device of every client, sorts it, then resizes the
        /// virtual grid. Any exception is logged and leaves the previous list and row count in
        /// place.
        /// </summary>
        public void RefreshDevCount()
        {
            try
            {
                List<PanStatus> list = new List<PanStatus>();
                foreach (KeyValuePair<string, Client> item in _dicClient)
                {
                    List<Device> listDev = item.Value.LookForAllDev();
                    foreach (Device dev in listDev)
                    {
                        PanStatus table = new PanStatus();

                        // The server label is the remark for the client's IP when one exists and
                        // is not blank; otherwise it is the raw IP.
                        if (_sysConfig.DicSvrRemark.ContainsKey(item.Value.SvrIP) && !string.IsNullOrWhiteSpace(_sysConfig.DicSvrRemark[item.Value.SvrIP]))
                        {
                            table.Svr = _sysConfig.DicSvrRemark[item.Value.SvrIP];
                        }
                        else
                        {
                            table.Svr = item.Value.SvrIP;
                        }

                        table.SvrIP = item.Value.SvrIP;

                        table.DevType = dev.DevType;

                        // Device remarks are keyed by server IP, type and id joined with
                        // underscores, e.g. id 3 gives "<ip>_<type>_3". This key uses the device's
                        // SvrIP, while the server label uses the client's.
                        string key = string.Format("{0}_{1}_{2}", dev.SvrIP, dev.DevType, dev.DevID);
                        if (_sysConfig.DicDevRemark.ContainsKey(key) && !string.IsNullOrWhiteSpace(_sysConfig.DicDevRemark[key]))
                        {
                            table.Dev = _sysConfig.DicDevRemark[key];
                        }
                        else
                        {
                            table.Dev = dev.DevID.ToString();
                        }
                        table.DevID = dev.DevID;

                        // Only the first entry of PanStatuss is used; when it is null or empty,
                        // Status keeps its enum default.
                        if (dev.PlcWholeStatus.PanStatuss != null && dev.PlcWholeStatus.PanStatuss.Count() > 0)
                        {
                            table.Status = (Device.PLCWholeStatus.Status)dev.PlcWholeStatus.PanStatuss[0];
                        }

                        table.SvrOnLine = item.Value.Connected;
                        table.DevOnLine = dev.IsOnline;

                        list.Add(table);
                    }
                }

                // 排序
                IOrderedEnumerable<PanStatus> orderBy = from table in list
                                                        orderby
                                                            table.SvrOnLine descending,
                                                            table.DevOnLine descending,
                                                            table.Status descending,
                                                            table.SvrIP,
                                                            table.DevID
                                                        select table;
                _listDev = orderBy.ToList();

                // In virtual mode the row count is all the grid holds; Invalidate forces a repaint
                // so CellValueNeeded is asked again for every visible cell.
                dataGridView1.RowCount = _listDev.Count;
                dataGridView1.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr("PanStatusWnd RefreshDevCount " + ex.ToString());
            }
        }

        /// <summary>
        /// Called by the grid for each visible cell; it also sets the cell's colors, so styling
        /// follows the current snapshot.
        /// </summary>
        private void dataGridView1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                // Guards against a row index from before the last refresh shrank the list.
                if (e.RowIndex >= _listDev.Count)
                {
                    return;
                }
                PanStatus table = _listDev[e.RowIndex];

                // The precedence is offline server, then offline device (both gray), then status:
                // none is black, OK is green, NG is red. Any other status stays black.
                Color color = Color.Black;
                if (!table.SvrOnLine)
                {
                    color = Color.Gray;
                }
                else if (!table.DevOnLine)
                {
                    color = Color.Gray;
                }
                else if (table.Status == Device.PLCWholeStatus.Status.NOPan)
                {
                    color = Color.Black;
                }
                else if (table.Status == Device.PLCWholeStatus.Status.PanOK)
                {
                    color = Color.Green;
                }
                else if (table.Status == Device.PLCWholeStatus.Status.PanNG)
                {
                    color = Color.Red;
                }
                // The selection color is set as well, so a selected row keeps its status color.
                this.dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = color;
                this.dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionForeColor = color;

                if (e.ColumnIndex == colSvr.Index)
                {
                    e.Value = table.Svr;
                }
                else if (e.ColumnIndex == colDevType.Index)
                {
                    e.Value = table.DevType;
                }
                else if (e.ColumnIndex == colDevID.Index)
                {
                    e.Value = table.Dev;
                }
                else if (e.ColumnIndex == colPanStatus.Index)
                {
                    // Text follows the same precedence as the color. A status matching none of the
                    // three cases leaves e.Value unset, so the cell shows empty.
                    if (!table.SvrOnLine)
                    {
                        e.Value = Resource.Resource.svrOffline;
                    }
                    else if (!table.DevOnLine)
                    {
                        e.Value = Resource.Resource.devOffline;
                    }
                    else if (table.Status == Device.PLCWholeStatus.Status.NOPan)
                    {
                        e.Value = Resource.Resource.Nix;
                    }
                    else if (table.Status == Device.PLCWholeStatus.Status.PanOK)
                    {
                        e.Value = Resource.Resource.panOK;
                    }
                    else if (table.Status == Device.PLCWholeStatus.Status.PanNG)
                    {
                        e.Value = Resource.Resource.panNG;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("PanStatusWnd dataGridView1_CellValueNeeded " + ex.ToString());
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer container, then the form; this is only reached for real when
        /// closing was allowed or the form is disposed directly.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Turning VirtualMode on and wiring CellValueNeeded here is what makes the grid read from
        /// _listDev. The status column fills the remaining width, and no column can be sorted by
        /// the user.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle svrCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle devTypeCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle devIDCellStyle = new DataGridViewCellStyle();
            this.dataGridView1 = new DataGridViewNF();
            this.colSvr = new DataGridViewTextBoxColumn();
            this.colDevType = new DataGridViewTextBoxColumn();
            this.colDevID = new DataGridViewTextBoxColumn();
            this.colPanStatus = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.colSvr,
            this.colDevType,
            this.colDevID,
            this.colPanStatus});
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Location = new Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(484, 361);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.VirtualMode = true;
            this.dataGridView1.CellValueNeeded += new DataGridViewCellValueEventHandler(this.dataGridView1_CellValueNeeded);
            // 
            // colSvr
            // 
            svrCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colSvr.DefaultCellStyle = svrCellStyle;
            this.colSvr.HeaderText = "服务器";
            this.colSvr.Name = "colSvr";
            this.colSvr.ReadOnly = true;
            this.colSvr.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colDevType
            // 
            devTypeCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colDevType.DefaultCellStyle = devTypeCellStyle;
            this.colDevType.HeaderText = "设备类型";
            this.colDevType.Name = "colDevType";
            this.colDevType.ReadOnly = true;
            this.colDevType.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colDevID
            // 
            devIDCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colDevID.DefaultCellStyle = devIDCellStyle;
            this.colDevID.HeaderText = "设备";
            this.colDevID.Name = "colDevID";
            this.colDevID.ReadOnly = true;
            this.colDevID.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colPanStatus
            // 
            this.colPanStatus.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colPanStatus.HeaderText = "风扇状态";
            this.colPanStatus.Name = "colPanStatus";
            this.colPanStatus.ReadOnly = true;
            this.colPanStatus.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // PanStatusWnd
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(484, 361);
            this.Controls.Add(this.dataGridView1);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(500, 400);
            this.Name = "PanStatusWnd";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "风扇状态";
            this.FormClosing += new FormClosingEventHandler(this.PanStatusWnd_FormClosing);
            this.Load += new EventHandler(this.PanStatusWnd_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
