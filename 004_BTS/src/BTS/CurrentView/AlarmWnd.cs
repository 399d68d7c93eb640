/*
 * Shows alarm entries in a virtual-mode grid with the newest entry first, and turns a double-click
 * on an entry into opening or downloading that channel's test data. AddTip inserts an AlarmParam
 * at the front of _listAlarm, logs it and sets the grid's RowCount. The grid then asks
 * CellValueNeeded for each visible cell, which reads the entry at that row index and picks a cell
 * style from its level and read flag. Click and selection handlers set IsRead and invalidate the
 * grid so rows redraw in the read style. Double-click looks up the entry's server in _dicClient
 * and either starts a local BTSDAEx.exe process or queues work in the DownLoadWnd, which must be
 * assigned through DownloadWnd before then.
 */
using Common;
using Common.Resource;
using CommonCtrl;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace BTS.CurrentView
{
    /// <summary>
    /// Grid row i always shows _listAlarm[i]. Rows are virtual and every column is NotSortable, so
    /// the grid order never diverges from the list order.
    /// </summary>
    public class AlarmWnd : RegionControlAboveLeft
    {
        private IContainer components;

        /// <summary>
        /// Runs in virtual mode: it stores no row data, only RowCount, and pulls each cell's value
        /// and style from _listAlarm on demand.
        /// </summary>
        private DataGridViewNF dataGridViewX1;

        private DataGridViewTextBoxColumn colGradIndex;

        private DataGridViewTextBoxColumn colGradTime;

        private DataGridViewTextBoxColumn colSvrIP;

        private DataGridViewTextBoxColumn colGradChl;

        private DataGridViewTextBoxColumn colGradEvent;

        private ContextMenuStrip contextMenuStrip1;

        private ToolStripMenuItem MenuItemUnread;

        private ToolStripMenuItem MenuItemRead;

        private ToolStripMenuItem MenuItemData;

        /// <summary>
        /// Six styles, one for each pair of level and read state. Unread ones add a bold font,
        /// warnings are orange and errors red. Each is built once in the constructor and shared by
        /// every cell that uses it, so changing one restyles all those cells.
        /// </summary>
        private DataGridViewCellStyle _unReadStyle;

        private DataGridViewCellStyle _readStyle;

        private DataGridViewCellStyle _unReadStyleWarning;

        private DataGridViewCellStyle _readStyleWarning;

        private DataGridViewCellStyle _unReadStyleError;

        private DataGridViewCellStyle _readStyleError;

        /// <summary>
        /// Must be assigned through DownloadWnd before a double-click reaches the download
        /// branches, which call into it directly.
        /// </summary>
        private BTS.DownLoad.DownLoadWnd _downLoadWnd;

        /// <summary>
        /// Alarm entries with the newest at index 0. Nothing in this class removes entries; AddTip
        /// only inserts them.
        /// </summary>
        private System.Collections.Generic.List<AlarmWnd.AlarmParam> _listAlarm = new System.Collections.Generic.List<AlarmWnd.AlarmParam>();

        /// <summary>
        /// Supplies server remarks, device remarks, the UseBTSDAEx option and the language. It can
        /// be replaced through SysConfig, and handlers read whichever instance is current when they
        /// run.
        /// </summary>
        private SysConfigParam _sysConfig = new SysConfigParam();

        /// <summary>
        /// Connected clients keyed by server IP. The constructor replaces this empty dictionary
        /// with the caller's own instance, so entries the caller adds later are visible here.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, Network.Client> _dicClient = new System.Collections.Generic.Dictionary<string, Network.Client>();

        public BTS.DownLoad.DownLoadWnd DownloadWnd
        {
            get
            {
                return this._downLoadWnd;
            }
            set
            {
                this._downLoadWnd = value;
            }
        }

        public SysConfigParam SysConfig
        {
            get
            {
                return this._sysConfig;
            }
            set
            {
                this._sysConfig = value;
            }
        }

        /// <summary>
        /// Returns the shared dictionary itself, so callers that modify it affect lookups made on
        /// double-click.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, Network.Client> DicClient
        {
            get
            {
                return this._dicClient;
            }
        }

        /// <summary>
        /// InitializeComponent runs first so the grid and columns exist. Next the six styles are
        /// built. Finally the alarm log is initialised with the general log file name plus "Alarm",
        /// so that AddTip can write to it.
        /// </summary>
        public AlarmWnd(System.Collections.Generic.Dictionary<string, Network.Client> dicClient)
        {
            this.InitializeComponent();
            this._dicClient = dicClient;
            this._unReadStyle = new DataGridViewCellStyle();
            this._unReadStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this._unReadStyle.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this._readStyle = new DataGridViewCellStyle();
            this._readStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this._unReadStyleWarning = new DataGridViewCellStyle();
            this._unReadStyleWarning.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this._unReadStyleWarning.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this._unReadStyleWarning.ForeColor = Color.Orange;
            this._unReadStyleWarning.SelectionForeColor = Color.Orange;
            this._readStyleWarning = new DataGridViewCellStyle();
            this._readStyleWarning.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this._readStyleWarning.ForeColor = Color.Orange;
            this._readStyleWarning.SelectionForeColor = Color.Orange;
            this._unReadStyleError = new DataGridViewCellStyle();
            this._unReadStyleError.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this._unReadStyleError.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this._unReadStyleError.ForeColor = Color.Red;
            this._unReadStyleError.SelectionForeColor = Color.Red;
            this._readStyleError = new DataGridViewCellStyle();
            this._readStyleError.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this._readStyleError.ForeColor = Color.Red;
            this._readStyleError.SelectionForeColor = Color.Red;
            Common.LogAlarm.GetInstance().InitLog(Common.LogFile.GetInstance().LogFileName + "Alarm");
        }

        /// <summary>
        /// Overwrites the header texts set in InitializeComponent with the resource strings for the
        /// current language. Call it again after the language changes.
        /// </summary>
        public void RefreshLanguage()
        {
            this.colGradIndex.HeaderText = Common.Resource.Resource.index;
            this.colGradTime.HeaderText = Common.Resource.Resource.time;
            this.colSvrIP.HeaderText = Common.Resource.Resource.service;
            this.colGradChl.HeaderText = Common.Resource.Resource.chl;
            this.colGradEvent.HeaderText = Common.Resource.Resource.Event;
        }

        /// <summary>
        /// 添加一条告警提示至列表
        /// </summary>
        public void AddTip(ChlBase chl, uint nTestID, string strSvrIP, string strTip, AlarmWnd.Lever lev = AlarmWnd.Lever.Tip)
        {
            try
            {
                // The current cell is captured before the insert, so the later check reflects
                // whether a row was selected before this entry arrived.
                DataGridViewCell currentCell = this.dataGridViewX1.CurrentCell;
                // Inserting at 0 shifts every older entry down by one index, so their numbers in
                // the index column each rise by one. For example, the entry previously shown as 1
                // is now shown as 2.
                this._listAlarm.Insert(0, new AlarmWnd.AlarmParam(chl, nTestID, strSvrIP, strTip, lev));
                Common.LogAlarm.GetInstance().WriteLine(Common.Log.Leaver.Information, string.Format("\t通道信息:{0},\t告警信息:{1},\t时间：{2}", chl, strTip, System.DateTime.Now));
                // Setting RowCount to the list size makes the grid add the row and request its
                // cell values through CellValueNeeded.
                this.dataGridViewX1.RowCount = this._listAlarm.Count;
                // With no current cell the grid is not pinned to a user selection, so it is
                // cleared again and scrolled to the newest row at the top.
                if (currentCell == null)
                {
                    this.dataGridViewX1.CurrentCell = null;
                    this.dataGridViewX1.FirstDisplayedScrollingRowIndex = 0;
                }
            }
            catch (System.Exception ex)
            {
                // Errors are logged here and not passed to the caller.
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Clicking the empty area below the last row clears the current cell, which lets the next
        /// AddTip scroll back to the newest row. Bottom &gt; 0 requires the last row to be at least
        /// partly on screen, since GetRowDisplayRectangle returns an empty rectangle for a row that
        /// is not displayed. For example, if the last row ends at Y=200, a click at Y=250 clears
        /// the selection.
        /// </summary>
        private void dataGridViewX1_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (this.dataGridViewX1.RowCount > 0)
                {
                    Rectangle rowDisplayRectangle = this.dataGridViewX1.GetRowDisplayRectangle(this.dataGridViewX1.RowCount - 1, false);
                    if (rowDisplayRectangle.Bottom > 0 && e.Y > rowDisplayRectangle.Bottom)
                    {
                        this.dataGridViewX1.CurrentCell = null;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The grid calls this for each cell it draws. It sets both the cell's style and its value
        /// from the entry at the same index.
        /// </summary>
        private void dataGridViewX1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || (e.ColumnIndex < 0 && e.RowIndex >= this._listAlarm.Count))
                {
                    return;
                }
                DataGridViewCell dataGridViewCell = this.dataGridViewX1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                AlarmWnd.AlarmParam alarmParam = this._listAlarm[e.RowIndex];
                // Tip entries use the plain pair of styles, Warning entries the orange pair and
                // Error entries the red pair. Within each pair, IsRead chooses the regular style
                // over the bold one.
                if (alarmParam.Leverr == AlarmWnd.Lever.Tip)
                {
                    if (alarmParam.IsRead)
                    {
                        dataGridViewCell.Style = this._readStyle;
                    }
                    else
                    {
                        dataGridViewCell.Style = this._unReadStyle;
                    }
                }
                else
                {
                    if (alarmParam.Leverr == AlarmWnd.Lever.Warning)
                    {
                        if (alarmParam.IsRead)
                        {
                            dataGridViewCell.Style = this._readStyleWarning;
                        }
                        else
                        {
                            dataGridViewCell.Style = this._unReadStyleWarning;
                        }
                    }
                    else
                    {
                        if (alarmParam.Leverr == AlarmWnd.Lever.Error)
                        {
                            if (alarmParam.IsRead)
                            {
                                dataGridViewCell.Style = this._readStyleError;
                            }
                            else
                            {
                                dataGridViewCell.Style = this._unReadStyleError;
                            }
                        }
                    }
                }
                if (e.ColumnIndex == this.colGradIndex.Index)
                {
                    // The index column is 1-based: row 0, the newest entry, shows 1.
                    e.Value = e.RowIndex + 1;
                }
                else
                {
                    if (e.ColumnIndex == this.colSvrIP.Index)
                    {
                        // Shows the configured remark for this server IP when one exists and is
                        // not blank; otherwise it shows the raw IP.
                        if (this._sysConfig.DicSvrRemark.ContainsKey(alarmParam.SvrIP) && !string.IsNullOrWhiteSpace(this._sysConfig.DicSvrRemark[alarmParam.SvrIP]))
                        {
                            e.Value = this._sysConfig.DicSvrRemark[alarmParam.SvrIP];
                        }
                        else
                        {
                            e.Value = alarmParam.SvrIP;
                        }
                    }
                    else
                    {
                        if (e.ColumnIndex == this.colGradChl.Index)
                        {
                            e.Value = alarmParam.Chl;
                        }
                        else
                        {
                            if (e.ColumnIndex == this.colGradTime.Index)
                            {
                                e.Value = alarmParam.Time;
                            }
                            else
                            {
                                if (e.ColumnIndex == this.colGradEvent.Index)
                                {
                                    e.Value = alarmParam.Tip;
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Marks the clicked entry read, then invalidates the grid so CellValueNeeded runs again
        /// and applies the read style.
        /// </summary>
        private void dataGridViewX1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || (e.ColumnIndex < 0 && e.RowIndex >= this._listAlarm.Count))
            {
                return;
            }
            this._listAlarm[e.RowIndex].IsRead = true;
            this.dataGridViewX1.Invalidate();
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // The channel-data item is enabled only when there is a current cell and its entry
                // has a channel.
                if (this.dataGridViewX1.CurrentCell == null)
                {
                    this.MenuItemData.Enabled = false;
                }
                else
                {
                    if (this._listAlarm[this.dataGridViewX1.CurrentCell.RowIndex].Chl == null)
                    {
                        this.MenuItemData.Enabled = false;
                    }
                    else
                    {
                        this.MenuItemData.Enabled = true;
                    }
                }
                // flag stays true only if every selected row is already read. In that case only
                // MenuItemUnread is shown; otherwise only MenuItemRead is shown. With no selected
                // rows, flag stays true.
                bool flag = true;
                foreach (DataGridViewRow dataGridViewRow in this.dataGridViewX1.SelectedRows)
                {
                    if (!this._listAlarm[dataGridViewRow.Index].IsRead)
                    {
                        flag = false;
                    }
                }
                if (!flag)
                {
                    this.MenuItemRead.Visible = true;
                    this.MenuItemUnread.Visible = false;
                }
                else
                {
                    this.MenuItemRead.Visible = false;
                    this.MenuItemUnread.Visible = true;
                }
            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewX1_SelectionChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Every row in the selection is marked read as soon as the selection changes, not
                // only on click.
                foreach (DataGridViewRow dataGridViewRow in this.dataGridViewX1.SelectedRows)
                {
                    this._listAlarm[dataGridViewRow.Index].IsRead = true;
                }
                this.dataGridViewX1.Invalidate();
            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewX1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only an entry with a channel whose server IP is in _dicClient leads to any
                // action; any other entry is ignored.
                if (e.RowIndex >= 0 && (e.ColumnIndex >= 0 || e.RowIndex < this._listAlarm.Count))
                {
                    AlarmWnd.AlarmParam alarmParam = this._listAlarm[e.RowIndex];
                    if (alarmParam.Chl != null)
                    {
                        if (this._dicClient.ContainsKey(alarmParam.SvrIP))
                        {
                            Network.Client client = this._dicClient[alarmParam.SvrIP];
                            // flag is true for device types at or above Dev_MonitorBox, or when
                            // UseBTSDAEx is on and the client is the local loopback address or
                            // allows NDC download. A true flag takes the BTSDAEx/NDAX path; a
                            // false flag queues a plain download task.
                            bool flag = false;
                            if (alarmParam.Chl.DevType >= DevType.Dev_MonitorBox)
                            {
                                flag = true;
                            }
                            else
                            {
                                if (this._sysConfig.sysSet.UseBTSDAEx && (client.SvrIP == "127.0.0.1" || client.AllowDownloadNdc))
                                {
                                    flag = true;
                                }
                            }
                            if (flag)
                            {
                                // If flag is true but the client is neither local nor allows NDC
                                // download, which can happen for Dev_MonitorBox and above, nothing
                                // happens.
                                if (client.SvrIP == "127.0.0.1" || client.AllowDownloadNdc)
                                {
                                    if (alarmParam.SvrIP == "127.0.0.1")
                                    {
                                        // A local entry is opened by starting BTSDAEx.exe from the
                                        // application folder. Its arguments are KEY=value pairs
                                        // separated by "####", with the device type and language
                                        // passed as numbers, and the string is logged first.
                                        string fileName = System.IO.Path.Combine(Application.StartupPath, "BTSDAEx.exe");
                                        string arguments = string.Format("OPENLOCALBYCHL####DEVTYPE={0}####DEVID={1}####UNITID={2}####CHLID={3}####TESTID={4}####SVRIP={5}####LANGUAGE={6}", new object[]
                                        {
                                byte.Parse(((int)alarmParam.Chl.DevType).ToString()),
                                alarmParam.Chl.DevID,
                                alarmParam.Chl.UnitID,
                                alarmParam.Chl.ChlID,
                                alarmParam.TestID,
                                alarmParam.SvrIP,
                                (int)this._sysConfig.Language
                                        });
                                        LogFile.LogHit(arguments);
                                        System.Diagnostics.Process.Start(fileName, arguments);
                                    }
                                    else
                                    {
                                        // A remote entry is instead exported as NDAX through the
                                        // download window, which is then brought forward.
                                        Channel channel = new Channel();
                                        channel.SvrIP = alarmParam.SvrIP;
                                        channel.DevType = alarmParam.Chl.DevType;
                                        channel.DevID = alarmParam.Chl.DevID;
                                        channel.UnitID = alarmParam.Chl.UnitID;
                                        channel.ChlID = alarmParam.Chl.ChlID;
                                        channel.TestID = alarmParam.TestID;
                                        this._downLoadWnd.AddSaveAsNdaxTask(channel, "", "", false, true, SystemDA.ExportType.ET_NDAX);
                                        this.ShowDownloadWnd();
                                    }
                                    return;
                                }
                            }
                            else
                            {
                                // Otherwise a download task is queued that opens the file once
                                // finished.
                                BTS.DownLoad.DownloadTaskItem downloadTaskItem = new BTS.DownLoad.DownloadTaskItem();
                                downloadTaskItem.SvrIP = alarmParam.SvrIP;
                                downloadTaskItem.DeviceType = alarmParam.Chl.DevType;
                                downloadTaskItem.DevID = alarmParam.Chl.DevID;
                                downloadTaskItem.UnitID = alarmParam.Chl.UnitID;
                                downloadTaskItem.ChlID = alarmParam.Chl.ChlID;
                                downloadTaskItem.TestID = alarmParam.TestID;
                                downloadTaskItem.OpenWhenFinished = true;
                                string key = string.Format("{0}_{1}_{2}", downloadTaskItem.SvrIP, downloadTaskItem.DeviceType, downloadTaskItem.DevID);
                                if (this._sysConfig.DicDevRemark.ContainsKey(key))
                                {
                                    downloadTaskItem.DevRemark = this._sysConfig.DicDevRemark[key];
                                }
                                this._downLoadWnd.AddTask(downloadTaskItem);
                                this.ShowDownloadWnd();
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// If the window is already visible, it is activated and focused. Otherwise it is shown,
        /// restored if minimized, and then focused.
        /// </summary>
        private void ShowDownloadWnd()
        {
            if (this._downLoadWnd.Visible)
            {
                this._downLoadWnd.Activate();
                this._downLoadWnd.Focus();
                return;
            }
            this._downLoadWnd.Show();
            if (this._downLoadWnd.WindowState == FormWindowState.Minimized)
            {
                this._downLoadWnd.WindowState = FormWindowState.Normal;
            }
            this._downLoadWnd.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing the container also releases the context menu created with it.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid in virtual mode with full-row selection, no user-added rows and five
        /// read-only columns, and wires the handlers above. The header texts set here are replaced
        /// later by RefreshLanguage.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.dataGridViewX1 = new CommonCtrl.DataGridViewNF();
            this.colGradIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGradTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSvrIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGradChl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGradEvent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemUnread = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemRead = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemData = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewX1).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            base.SuspendLayout();
            this.dataGridViewX1.AllowUserToAddRows = false;
            this.dataGridViewX1.AllowUserToResizeRows = false;
            this.dataGridViewX1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewX1.Columns.AddRange(new DataGridViewColumn[]
            {
                this.colGradIndex,
                this.colGradTime,
                this.colSvrIP,
                this.colGradChl,
                this.colGradEvent
            });
            this.dataGridViewX1.Dock = DockStyle.Top;
            this.dataGridViewX1.GridColor = Color.FromArgb(208, 215, 229);
            this.dataGridViewX1.Location = new Point(3, 3);
            this.dataGridViewX1.Name = "dataGridViewX1";
            this.dataGridViewX1.ReDrawHead = false;
            this.dataGridViewX1.RowHeadersVisible = false;
            this.dataGridViewX1.RowTemplate.Height = 23;
            this.dataGridViewX1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewX1.Size = new Size(759, 387);
            this.dataGridViewX1.TabIndex = 2;
            this.dataGridViewX1.VirtualMode = true;
            this.dataGridViewX1.CellClick += new DataGridViewCellEventHandler(this.dataGridViewX1_CellClick);
            this.dataGridViewX1.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridViewX1_CellDoubleClick);
            this.dataGridViewX1.CellValueNeeded += new DataGridViewCellValueEventHandler(this.dataGridViewX1_CellValueNeeded);
            this.dataGridViewX1.SelectionChanged += new System.EventHandler(this.dataGridViewX1_SelectionChanged);
            this.dataGridViewX1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewX1_MouseClick);
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.colGradIndex.DefaultCellStyle = dataGridViewCellStyle;
            this.colGradIndex.HeaderText = "序号";
            this.colGradIndex.Name = "colGradIndex";
            this.colGradIndex.ReadOnly = true;
            this.colGradIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colGradIndex.Width = 60;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.colGradTime.DefaultCellStyle = dataGridViewCellStyle2;
            this.colGradTime.HeaderText = "时间";
            this.colGradTime.Name = "colGradTime";
            this.colGradTime.ReadOnly = true;
            this.colGradTime.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colGradTime.Width = 140;
            this.colSvrIP.HeaderText = "服务器IP";
            this.colSvrIP.Name = "colSvrIP";
            this.colSvrIP.ReadOnly = true;
            this.colSvrIP.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.colGradChl.DefaultCellStyle = dataGridViewCellStyle3;
            this.colGradChl.HeaderText = "通道";
            this.colGradChl.Name = "colGradChl";
            this.colGradChl.ReadOnly = true;
            this.colGradChl.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colGradEvent.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colGradEvent.HeaderText = "事件";
            this.colGradEvent.Name = "colGradEvent";
            this.colGradEvent.ReadOnly = true;
            this.colGradEvent.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[]
            {
                this.MenuItemUnread,
                this.MenuItemRead,
                this.MenuItemData
            });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(125, 70);
            this.contextMenuStrip1.Opening += new CancelEventHandler(this.contextMenuStrip1_Opening);
            this.MenuItemUnread.Name = "MenuItemUnread";
            this.MenuItemUnread.Size = new Size(124, 22);
            this.MenuItemUnread.Text = "标为未读";
            this.MenuItemRead.Name = "MenuItemRead";
            this.MenuItemRead.Size = new Size(124, 22);
            this.MenuItemRead.Text = "标为已读";
            this.MenuItemData.Name = "MenuItemData";
            this.MenuItemData.Size = new Size(124, 22);
            this.MenuItemData.Text = "通道数据";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            this.BackColor = Color.FromArgb(255, 255, 255);
            base.Controls.Add(this.dataGridViewX1);
            this.ForeColor = Color.FromArgb(76, 76, 76);
            base.Name = "AlarmWnd";
            base.Size = new Size(766, 416);
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewX1).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Severity of an entry; it selects the colour of the entry's row.
        /// </summary>
        public enum Lever
        {
            Tip,
            Warning,
            Error
        }

        /// <summary>
        /// One alarm row. IsRead is the only field the handlers change after creation.
        /// </summary>
        private class AlarmParam
        {
            public Common.ChlBase Chl { get; set; }

            public string Tip { get; set; }

            public System.DateTime Time { get; set; }

            public bool IsRead { get; set; }

            public uint TestID { get; set; }

            public string SvrIP { get; set; }

            public AlarmWnd.Lever Leverr { get; set; }

            public AlarmParam()
            {
                this.Time = System.DateTime.Now;
            }

            public AlarmParam(Common.ChlBase chl, uint nTestID, string strSvrIP, string tip, AlarmWnd.Lever lev = AlarmWnd.Lever.Tip)
            {
                this.Chl = chl;
                this.TestID = nTestID;
                this.Tip = tip;
                // Time is the moment the entry is created, not a time supplied by the caller.
                this.Time = System.DateTime.Now;
                this.SvrIP = strSvrIP;
                this.Leverr = lev;
            }
        }
    }
}
