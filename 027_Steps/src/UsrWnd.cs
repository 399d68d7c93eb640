/*
 * Lets the user find communication modules on the network over UDP, list them in a virtual grid,
 * edit their CAN1, CAN2 and RS485 settings and bind them to device channels. A search broadcasts a
 * keyword, and each reply is parsed in udpComm_ReceiveEvent and recorded in listQueryCommBox.
 * Depending on Mode, the module is then shown through listCommBox, whose indexes are the grid
 * rows. Parameter queries and set commands are AT command strings sent to one module's IP; their
 * replies come back through the same handler, which either fills a module's parameters or signals
 * GetSetResp for btnSet_Click waiting on it. A one-second timer repeats the search while no module
 * is listed, and channel bindings are saved through MySql as module MACs on each channel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using CommonCtrl;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Microsoft.VisualBasic;
using CommonCtrl.NwCtrlEx;
using Common;
using Network;
using Common.Resource;
using System.Timers;
using System.Net.Sockets;

namespace Steps
{
    public partial class UsrWnd : Form
    {
        // 当前客户端
        Network.Client CurrentClient;
        // UDP通信
        UdpComm udpComm;
        // 当前编辑的通信模块
        CommBoxParam commBoxEdit;
        // 右键菜单绑定通道的行
        int BindRowIndex = -1;
        // 通讯参数盒子列表
        List<CommBoxParam> listCommBox = new List<CommBoxParam>();
        // 查询的通讯参数盒子，避免频繁刷新界面
        List<CommBoxParam> listQueryCommBox = new List<CommBoxParam>();
        // 保存当前指令
        AutoResetEvent GetSetResp = new AutoResetEvent(false);
        // 保存当前设置指令
        string SetCmd = String.Empty;
        // 设备列表
        List<Device> ListDevice = new List<Device>();
        // 当前通道列表
        List<Channel> ListCurrentChl = new List<Channel>();
        // 当前设备列表
        List<Device> ListCurrentDevice = new List<Device>();

        // 模式
        public enum QueryType
        {
            // 查找所有
            All = 0,
            // 只查找当前绑定通道的通信模块
            Chl
        }
        /// <summary>
        /// Chl lists only modules whose mapping gives them a channel from ListCurrentChl; All lists
        /// every module that answers the search. Load switches to All when no channels were passed
        /// in, and each search menu item sets its own mode before searching.
        /// </summary>
        QueryType Mode = QueryType.Chl;

        // 构造函数
        public UsrWnd(Network.Client client, List<Channel> listChl)
        {
            CurrentClient = client;
            ListCurrentChl = listChl;
            // The timer and the first broadcast start before InitializeComponent, so replies can
            // arrive before the window handle exists. The receive handler then only records
            // modules in listQueryCommBox and skips the grid refresh, and in All mode Load adds
            // them to the grid.
            InitTimer();
            // 搜索通信模块
            SearchCommBox();

            // Controls must exist before RefreshLanguage and Init write to them, so this call sits
            // between the search and those steps.
            InitializeComponent();
            Icon = ProgramImage.Icon;
            // 刷新语言
            RefreshLanguage();

            // 初始化
            Init();
        }

        // 窗体启动
        private void UsrWnd_Load(object sender, EventArgs e)
        {
            // Chooses the listing mode from the channels passed in and rebuilds the grid from
            // listCommBox. If any module is listed, it selects the first one, queries its
            // parameters when they are still empty and shows them in the editors.
            try
            {
                if (this.ListCurrentChl == null || this.ListCurrentChl.Count == 0)
                {
                    // Without channels, the per-channel search is disabled and every answering
                    // module is listed.
                    MenuItemSearch.Enabled = false;
                    Mode = QueryType.All;
                    // Modules that answered before the switch are listed now.
                    foreach (CommBoxParam boxParam in this.listQueryCommBox.ToList())
                    {
                        // Mapping runs again now that Init has loaded ListDevice and Mode is All,
                        // so each module gets its ListZwj and ListChl before it is shown; the loop
                        // runs over a copy, so additions to listQueryCommBox during the loop do
                        // not break the enumeration.
                        MapDevToCommBox(boxParam);
                        if (!listCommBox.Contains(boxParam))
                        {
                            listCommBox.Add(boxParam);
                        }
                    }
                }
                else
                {
                    Mode = QueryType.Chl;
                }

                // In virtual mode the grid keeps no values. Dropping RowCount to 0 first discards
                // every row, so all cells are asked for again through CellValueNeeded.
                this.dataGridViewCommBox.RowCount = 0;
                this.dataGridViewCommBox.RowCount = listCommBox.Count;
                // Devices that own the passed channels, matched by DevID; ids missing from
                // ListDevice are left out.
                this.ListCurrentDevice = GetCurrentDev();

                if (listCommBox.Count > 0)
                {
                    RefreshEnable();
                    this.commBoxEdit = this.listCommBox.First();
                    // Replies fill the module later, so RefreshCtrol below may still show empty
                    // values until RefreshCtrolParam runs on the reply.
                    if (this.commBoxEdit.IsParamEmpty())
                    {
                        this.QueryCommBox(this.commBoxEdit);
                    }
                    RefreshCtrol(this.commBoxEdit);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        // 窗体关闭
        private void UsrWnd_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // udpComm stays null if its creation in SearchCommBox threw, since that exception
                // is only logged.
                if (this.udpComm != null)
                {
                    this.udpComm.StopReceive();
                }
                // Stopping the timer ends the periodic broadcast from TimerUp once the window has
                // closed.
                this.timer.Stop();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        // 刷新语言
        private void RefreshLanguage()
        {
            // Replaces the designer's fixed texts with the current resource strings; this must run
            // after InitializeComponent, because it writes to the controls.
            this.Text = Resource.CommunicationSettings;
            this.colIndex.HeaderText = Resource.index;
            this.colName.HeaderText = Resource.Name;
            this.colZwj.HeaderText = Resource.zwj;
            this.colChl.HeaderText = Resource.chlID;
            this.colIp.HeaderText = Resource.CommunicationModuleIp;

            this.labCan1Baud.Text = Resource.BaudRate + "：";
            this.labPackLenCan1.Text = Resource.PackingLenFrame + "：";
            this.labPackTimeCan1.Text = Resource.PackingTime + "(ms)：";

            this.labCan2Baud.Text = Resource.BaudRate + "：";
            this.labPackLenCan2.Text = Resource.PackingLenFrame + "：";
            this.labPackTimeCan2.Text = Resource.PackingTime + "(ms)：";

            this.labBaud.Text = Resource.BaudRate + "：";
            this.labDataBit.Text = Resource.DataBit + "：";
            this.labCheckBit.Text = Resource.CheckDigit + "：";
            this.labStopBit.Text = Resource.StopBit + "：";
            this.labPackLen.Text = Resource.PackingLenBytes + "：";
            this.labPackTime.Text = Resource.PackingTime + "(ms)：";

            this.MenuItemSearch.Text = Resource.search;
            this.MenuItemAdd.Text = Resource.add;
            this.MenuItemSearchAll.Text = Resource.SearchAll;
            this.MenuItemBindChl.Text = Resource.BindChl;
            this.MenuItemUnbind.Text = Resource.Unbind;

            this.btnSet.Text = Resource.set;
            this.btnRefresh.Text = Resource.refresh;
            this.toolTip1.SetToolTip(this.btnRefresh, Resource.ParamIsEmptyClickRefreshButton);
        }

        // 初始化
        void Init()
        {
            // Without a client, ListDevice stays empty, so MapDevToCommBox finds no ListZwj
            // entries and never maps a channel.
            if (CurrentClient != null)
            {
                // 查询设备列表
                ListDevice = CurrentClient.LookForAllDev();
                // 绑定关系
                MySql.CreateCommBoxMapTable(CurrentClient.SvrIP);
                // Reads the stored module MACs of the passed channels from the server's table;
                // MapDevToCommBox later matches modules against each channel's ListMac.
                MySql.GetChlBoxMac(CurrentClient.SvrIP, this.ListCurrentChl);
            }

            InitControls();
            // Editors and buttons start disabled. RefreshEnable() with its default true turns them
            // on once a module is listed, in Load, in Add or in RefreshDataGridView.
            RefreshEnable(false);
        }

        // 初始化控件
        void InitControls()
        {
            // CAN1
            this.comboBoxCan1Baud.Items.Clear();
            // Both CAN ports share one baud list. Values are stored as text because the editors
            // and GetCommBoxParam exchange parameters as strings.
            this.comboBoxCan2Baud.Items.Clear();
            foreach (uint nCanBaud in InterfaceParam.CanDefaultBaud)
            {
                this.comboBoxCan1Baud.Items.Add(nCanBaud.ToString());
                this.comboBoxCan2Baud.Items.Add(nCanBaud.ToString());
            }

            // RS485
            this.comboBoxBaud.Items.Clear();
            foreach (uint nRs485Baud in InterfaceParam.Rs485DefaultBaud)
            {
                this.comboBoxBaud.Items.Add(nRs485Baud.ToString());
            }

            // 数据位
            this.comboBoxDataBits.Items.Clear();
            // Offers 5, 6, 7 and 8 data bits.
            for (int nIndex = 5; nIndex < 9; nIndex++ )
            {
                this.comboBoxDataBits.Items.Add(nIndex.ToString());
            }

            // 校验位
            this.comboBoxCheckBit.Items.Clear();
            // The check bit choices are the names of the CheckType values in Rs485DefaultCheckBit.
            foreach (InterfaceParam.CheckType nCheckType in InterfaceParam.Rs485DefaultCheckBit)
            {
                this.comboBoxCheckBit.Items.Add(nCheckType.ToString());
            }

            // 停止位
            this.comboBoxStopBit.Items.Clear();
            // Stop bits are limited to 1 or 2.
            this.comboBoxStopBit.Items.Add("1");
            this.comboBoxStopBit.Items.Add("2");
        }

        // 刷新界面
        void RefreshCtrol(CommBoxParam boxParam)
        {
            // Shows one module's values in the editors. GetParam is keyed by interface type, port
            // number and parameter type: CAN ports 1 and 2 and RS485 port 1, the same twelve keys
            // that GetCommBoxParam writes back.
            try
            {
                // CAN1
                this.comboBoxCan1Baud.Text = boxParam.GetParam(CommInterface.Type.CAN, 1, InterfaceParam.Type.BAUD);
                // The packing length and time boxes are hidden in the designer, but they are still
                // loaded here and written back with the other values.
                this.txtPackLenCan1.Text = boxParam.GetParam(CommInterface.Type.CAN, 1, InterfaceParam.Type.BULIDLEN);
                this.txtPackTimeCan1.Text = boxParam.GetParam(CommInterface.Type.CAN, 1, InterfaceParam.Type.BULIDTIME);

                // CAN2
                this.comboBoxCan2Baud.Text = boxParam.GetParam(CommInterface.Type.CAN, 2, InterfaceParam.Type.BAUD);
                this.txtPackLenCan2.Text = boxParam.GetParam(CommInterface.Type.CAN, 2, InterfaceParam.Type.BULIDLEN);
                this.txtPackTimeCan2.Text = boxParam.GetParam(CommInterface.Type.CAN, 2, InterfaceParam.Type.BULIDTIME);

                // RS485
                this.comboBoxBaud.Text = boxParam.GetParam(CommInterface.Type.RS485, 1, InterfaceParam.Type.BAUD);
                this.comboBoxDataBits.Text = boxParam.GetParam(CommInterface.Type.RS485, 1, InterfaceParam.Type.DATABIT);
                this.comboBoxCheckBit.Text = boxParam.GetParam(CommInterface.Type.RS485, 1, InterfaceParam.Type.CHECKBIT);
                this.comboBoxStopBit.Text = boxParam.GetParam(CommInterface.Type.RS485, 1, InterfaceParam.Type.STOPBIT);
                this.txtPackLen.Text = boxParam.GetParam(CommInterface.Type.RS485, 1, InterfaceParam.Type.BULIDLEN);
                this.txtPackTime.Text = boxParam.GetParam(CommInterface.Type.RS485, 1, InterfaceParam.Type.BULIDTIME);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        // 刷新控件可用
        void RefreshEnable(bool bEnable = true)
        {
            // Walks only one level, the direct children of each tab page, skipping labels; combo
            // boxes and text boxes toggle together, hidden ones included.
            foreach (Control Controls in tabControlCommBoxParam.Controls)
            {
                TabPage tabpage = Controls as TabPage;
                if (tabpage != null)
                {
                    foreach (Control childControls in tabpage.Controls)
                    {
                        if (!(childControls is Label))
                        {
                            childControls.Enabled = bEnable;
                        }
                    }
                }
            }
            this.btnRefresh.Enabled = bEnable;
            this.btnSet.Enabled = bEnable;
        }

        // 定时器
        System.Timers.Timer timer;
        int TimerIndex;
        void InitTimer()
        {
            // Ticks once a second. TimerUp counts the ticks and stops the timer after 60, or at
            // once when a module is listed.
            int Interval = 1000;
            timer = new System.Timers.Timer(Interval);
            timer.AutoReset = true;
            timer.Enabled = true;
            // Elapsed is raised on a thread-pool thread because no SynchronizingObject is set, so
            // TimerUp does not run on the UI thread.
            timer.Elapsed += TimerUp; 
            timer.Start();
        }

        // 通道盒子列表
        private void dataGridViewCommBox_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Rows at or past listCommBox.Count get no value, so a grid whose RowCount is
                // ahead of the list shows blank cells instead of throwing.
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= listCommBox.Count)
                {
                    return;
                }

                CommBoxParam commBox = listCommBox[e.RowIndex];
                if (e.ColumnIndex == this.colIndex.Index)
                {
                    // Row numbers are shown from 1, so row index 0 displays 1.
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if (e.ColumnIndex == this.colIp.Index)
                {
                    e.Value = commBox.BoxIP;
                }
                else if (e.ColumnIndex == this.colName.Index)
                {
                    e.Value = commBox.Name;
                }
                else if (e.ColumnIndex == this.colZwj.Index)
                {
                    // ListZwj device ids are joined by commas, so ids 3 and 7 show as 3,7; colFill
                    // is given no value and stays blank.
                    e.Value = string.Join(",", commBox.ListZwj.Select(p => p.DevID).ToList());
                }
                else if (e.ColumnIndex == this.colChl.Index)
                {
                    e.Value = string.Join(",", commBox.ListChl.Select(p => p.devUnitChl_ID_ToString()).ToList());
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        // 通道盒子鼠标选中
        private void dataGridViewCommBox_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= listCommBox.Count)
                {
                    return;
                }

                // Moves the current cell to the clicked one, so RefreshCtrolParam and Add, which
                // read CurrentCell, see the same row.
                this.dataGridViewCommBox.CurrentCell = this.dataGridViewCommBox.Rows[e.RowIndex].Cells[e.ColumnIndex];

                // Saves the editor values into the module shown so far before switching, so edits
                // to one module stay in memory when another is selected. When no module has been
                // shown yet, commBoxEdit is null and GetCommBoxParam logs the exception and
                // returns false.
                GetCommBoxParam();
                // 显示当前选中通信模块参数
                commBoxEdit = listCommBox[e.RowIndex];
                RefreshCtrol(commBoxEdit);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        // 右键菜单
        private void MenuStripCommBox_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                if (MsgSigEdit.MenuStripIsCancel(sender, true))
                {
                    e.Cancel = true;
                    return;
                }
                string strTips = string.Empty;

                // Keys are the selected row indexes, which equal listCommBox indexes because grid
                // rows are built from that list.
                List<int> listRowIndex = NetCommWnd.GetSelectRow(dataGridViewCommBox, true).Keys.ToList();
                if (listRowIndex == null || listRowIndex.Count <= 0)
                {
                    strTips = Resource.NoCommModuleSelect;
                    this.MenuItemUnbind.Enabled = false;
                    this.MenuItemBindChl.Enabled = false;
                }
                else
                {
                    // Unbind needs every selected module to have at least one ListZwj entry.
                    this.MenuItemUnbind.Enabled = GetMenuItemUnbindEnabled(listRowIndex);
                    if (listRowIndex.Count == 1)
                    {
                        // Binding is offered only for a single module that has no channel yet, so
                        // through this menu each module gets at most one channel.
                        bool bBinChl = GetMenuItemBindChlEnabled(listRowIndex.First());
                        this.MenuItemBindChl.Enabled = bBinChl;
                        if (bBinChl)
                        {
                            // The row is remembered here because the submenu click handler, which
                            // runs later, reads BindRowIndex rather than the current selection.
                            this.BindRowIndex = listRowIndex.First();
                            InitMenuItemBindChl(listRowIndex.First());
                            // A module whose ListZwj devices have no channels leaves the submenu
                            // empty, so the item is disabled with an explanatory tooltip.
                            if (this.MenuItemBindChl.DropDownItems.Count == 0)
                            {
                                strTips = Resource.NoChannelsToBind;
                                this.MenuItemBindChl.Enabled = false;
                            }
                        }
                        else
                        {
                            strTips = Resource.BoundChannel;
                        }
                    }
                    else
                    {
                        strTips = Resource.MultipleCommModulesCannotBeBoundAtTheSameTime;
                        this.MenuItemBindChl.Enabled = false;
                    }
                }

                // The tooltip says why binding is unavailable; it is empty when binding is
                // allowed.
                this.MenuItemBindChl.ToolTipText = strTips;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        // 搜索
        private void MenuItemSearch_Click(object sender, EventArgs e)
        {
            // Clears the grid and both lists so every module is found anew, then searches in Chl
            // mode, where modules appear only after their parameter reply maps a channel to them.
            this.dataGridViewCommBox.RowCount = 0;
            Mode = QueryType.Chl;
            listCommBox.Clear();
            listQueryCommBox.Clear();
            SearchCommBox();
            // Resetting the tick count gives the repeated broadcast another 60 ticks while the
            // list stays empty.
            RestartTimer();
        }

        // 添加
        private void MenuItemAdd_Click(object sender, EventArgs e)
        {
            try
            {
                AddCommBox addCommBox = new AddCommBox();
                // The dialog is given the IPs already listed.
                addCommBox.ListCommBoxIp = listCommBox.Select(p => p.BoxIP).ToList();
                if (addCommBox.ShowDialog() == DialogResult.OK && addCommBox.commBoxEdit != null)
                {
                    this.listCommBox.Add(addCommBox.commBoxEdit);
                    // Replies are matched to modules by IP in listQueryCommBox, so the added
                    // module is registered there unless a module with that IP already answered the
                    // search; in that case replies update the existing object, not this one.
                    if (this.listQueryCommBox.FindIndex(p => p.BoxIP.Equals(addCommBox.commBoxEdit.BoxIP)) == -1)
                    {
                        this.listQueryCommBox.Add(addCommBox.commBoxEdit);
                    }
                    // Keeps the selected row index across the grid rebuild when that row still
                    // exists.
                    int nowIndex = 0;
                    if (this.dataGridViewCommBox.CurrentCell != null)
                    {
                        nowIndex = this.dataGridViewCommBox.CurrentCell.RowIndex;
                    }

                    this.dataGridViewCommBox.RowCount = 0;
                    this.dataGridViewCommBox.RowCount = listCommBox.Count;
                    if (nowIndex < listCommBox.Count)
                    {
                        this.dataGridViewCommBox.CurrentCell = this.dataGridViewCommBox.Rows[nowIndex].Cells[0];
                    }
                    RefreshEnable();
                    // The added module's parameters are requested at once, and
                    // udpComm_ReceiveEvent applies the answer.
                    this.QueryCommBox(addCommBox.commBoxEdit);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        // 搜索全部
        private void MenuItemSearchAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Same reset as Search, but in All mode every answering module is listed as soon
                // as its search reply arrives.
                this.dataGridViewCommBox.RowCount = 0;
                Mode = QueryType.All;
                listCommBox.Clear();
                listQueryCommBox.Clear();
                SearchCommBox();
                RestartTimer();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        // 绑定通道
        void InitMenuItemBindChl(int nIndex)
        {
            // Rebuilds the bind submenu from scratch with one item per channel of each ListZwj
            // device. Devices come in ascending DevID order, and channels in the order LookForChls
            // returns them.
            try
            {
                this.MenuItemBindChl.DropDownItems.Clear();
                if (nIndex > this.listCommBox.Count)
                {
                    return;
                }

                foreach (Device dev in this.listCommBox[nIndex].ListZwj.OrderBy(p => p.DevID).ToList())
                {
                    foreach (Channel chl in this.LookForChls(dev.DevType, dev.DevID))
                    {
                        // Device type and channel text go into the item's Name, which is all the
                        // click handler has to find the channel again.
                        this.MenuItemBindChl.DropDownItems.Add(CreateMenuItemBindChlSub((int)dev.DevType, chl.devUnitChl_ID_ToString()));
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        // 创建菜单
        public ToolStripMenuItem CreateMenuItemBindChlSub(int nDevType, string str)
        {
            // Encodes the target as MenuItemBindChl_{type}-{channel text}. For type 2 and channel
            // text 5-1-3 the name is MenuItemBindChl_2-5-1-3, which the click handler splits into
            // 2, 5, 1 and 3.
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Name = string.Format("MenuItemBindChl_{0}-{1}", nDevType, str);
            item.Text = str;
            item.Click += new EventHandler(MenuItemBindChlSub_Click);
            return item;
        }

        // 绑定通道
        private void MenuItemBindChlSub_Click(object sender, EventArgs e)
        {
            try
            {
                // Binding needs a module to have been shown in the editors, although the module
                // that gets bound is taken from BindRowIndex, not commBoxEdit.
                if (this.commBoxEdit == null)
                {
                    return;
                }

                ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
                if (menuItem == null)
                {
                    return;
                }

                // The first underscore ends the fixed prefix, so the rest of the name holds the
                // dash-separated ids.
                int nIndex = menuItem.Name.IndexOf('_');
                if (nIndex == -1)
                {
                    return;
                }

                List<string> listPart = menuItem.Name.Substring(nIndex + 1).Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries).ToList();
                // Exactly four parts are needed: device type, device id, unit id and channel id.
                // Any other count ignores the click.
                if (listPart == null || listPart.Count != 4)
                {
                    return;
                }

                int nDevType = 0;
                ushort sDevId = 0;
                byte nUnitId = 0;
                int nChl = 0;
                // A part that fails to parse stays 0 and is matched as 0 below.
                int.TryParse(listPart[0], out nDevType);
                ushort.TryParse(listPart[1], out sDevId);
                byte.TryParse(listPart[2], out nUnitId);
                int.TryParse(listPart[3], out nChl);

                // Channels are looked up again, with their MACs reloaded by LookForChls, rather
                // than reused from when the menu was built.
                List<Channel> listChl = this.LookForChls((Common.DevType.type)nDevType, sDevId);
                Channel chl = listChl.Find(p => p.UnitID == nUnitId && p.ChlID == nChl);
                if (chl == null)
                {
                    return;
                }

                if (this.BindRowIndex < 0 || this.BindRowIndex >= this.listCommBox.Count)
                {
                    return;
                }
                CommBoxParam commBox = this.listCommBox[this.BindRowIndex];

                // 添加双向映射关系
                if (!chl.ListMac.Contains(commBox.BoxMac))
                {
                    // The channel side is saved through MySql only when the MAC is new, so a
                    // repeated bind writes nothing.
                    chl.ListMac.Add(commBox.BoxMac);
                    MySql.UpdateChlBoxMac(this.CurrentClient.SvrIP, chl);
                }

                // The module side is kept only in memory and is keyed on the four ids, so the same
                // channel is not listed twice.
                if (commBox.ListChl.FindIndex(p => p.DevType == chl.DevType && p.DevID == chl.DevID && p.UnitID == chl.UnitID && p.ChlID == chl.ChlID) == -1)
                {
                    commBox.ListChl.Add(chl);
                }

                if (this.dataGridViewCommBox.CurrentCell != null)
                {
                    // Repaints only the channel cell of the bound row.
                    this.dataGridViewCommBox.Invalidate(this.dataGridViewCommBox.GetCellDisplayRectangle(this.colChl.Index, this.BindRowIndex, false));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        // 获取绑定通道菜单是否启用
        public bool GetMenuItemBindChlEnabled(int nIndex)
        {
            // Binding is disabled for an index past the list or for a module that already has any
            // channel; only a channel-free module in range enables it.
            try
            {
                if (this.listCommBox.Count <= nIndex)
                {
                    return false;
                }

                if (this.listCommBox[nIndex].ListChl.Count > 0)
                {
                    return false;
                }
                return true; 
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        // 解除绑定
        private void MenuItemUnbind_Click(object sender, EventArgs e)
        {
            try
            {
                // For each selected module, its MAC is removed from every channel in its ListChl
                // and each changed channel is saved; then the module's ListChl is cleared.
                bool bRefresh = false;
                List<int> listRowIndex = NetCommWnd.GetSelectRow(dataGridViewCommBox, true).Keys.ToList();
                foreach (int nIndex in listRowIndex)
                {
                    // Rows beyond listCommBox are skipped rather than aborting the rest of the
                    // selection.
                    if (this.listCommBox.Count <= nIndex)
                    {
                        continue;
                    }

                    CommBoxParam commBox = listCommBox[nIndex];
                    foreach (Channel chl in commBox.ListChl)
                    {
                        if (chl.ListMac.Contains(commBox.BoxMac))
                        {
                            chl.ListMac.Remove(commBox.BoxMac);
                            MySql.UpdateChlBoxMac(this.CurrentClient.SvrIP, chl);
                        }
                    }

                    if (commBox.ListChl.Count > 0)
                    {
                        commBox.ListChl.Clear();
                        bRefresh = true;
                    }
                }

                // The grid is repainted only if at least one module actually lost channels, since
                // CellValueNeeded builds the channel column from ListChl.
                if (bRefresh)
                {
                    this.dataGridViewCommBox.Invalidate();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        // 获取解除绑定菜单是否启用
        public bool GetMenuItemUnbindEnabled(List<int> listRowIndex)
        {
            try
            {
                // Returns true only when every index is in range and its module has at least one
                // ListZwj entry. An empty list returns true, though the Opening handler treats no
                // selection separately.
                foreach (int nIndex in listRowIndex)
                {
                    if (this.listCommBox.Count <= nIndex)
                    {
                        return false;
                    }

                    // 未关联中位机
                    if (this.listCommBox[nIndex].ListZwj.Count <= 0)
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        // 查询参数盒子
        public void QueryCommBox(CommBoxParam commBox)
        {
            try
            {
                // Points the shared UDP endpoint at this module, then sends the search keyword and
                // each query command without waiting. Answers come back through
                // udpComm_ReceiveEvent, which matches them to the module by sender IP.
                this.udpComm.SetIPEndPoint(commBox.BoxIP);
                List<string> listAtCmd = new List<string>();
                listAtCmd.AddRange(commBox.GetQueryAtCmd());

                // The reply to this keyword is parsed as a search reply, where the IP check keeps
                // the module from being added twice.
                this.udpComm.Send(CommBoxParam.SEARCH_KEYWORDS);
                for (int nIndex = 0; nIndex < listAtCmd.Count; nIndex++)
                {
                    this.udpComm.Send(listAtCmd[nIndex]);
                    LogFile.LogHit(string.Format("IP地址:{0}, AT指令:{1}", commBox.BoxIP, listAtCmd[nIndex]));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        // 搜索参数盒子
        public void SearchCommBox()
        {
            try
            {
                // The UDP object is created once on SEARCH_PORT and reused by every later search,
                // query and set. Its endpoint is therefore shared state, and each sender must set
                // it first.
                if (this.udpComm == null)
                {
                    this.udpComm = new UdpComm(CommBoxParam.SEARCH_PORT);
                }
                // Removing the handler before adding it keeps exactly one attached, since the
                // timer calls this method every second while nothing is listed.
                this.udpComm.ReceiveEvent -= udpComm_ReceiveEvent;            
                this.udpComm.ReceiveEvent += udpComm_ReceiveEvent;

                List<string> listBroad = new List<string>();
                listBroad.AddRange(UdpComm.GetBroadcastFamily());
                // The limited broadcast address is added after the addresses from
                // GetBroadcastFamily, and each search goes to all of them in turn; the endpoint is
                // left at the last one.
                listBroad.Add(IPAddress.Broadcast.ToString());
                foreach (string ipAddress in listBroad)
                {
                    this.udpComm.SetIPEndPoint(ipAddress);
                    this.udpComm.Send(CommBoxParam.SEARCH_KEYWORDS);
                    LogFile.LogHit(string.Format("广播地址:{0},发送数据:{1}", ipAddress, CommBoxParam.SEARCH_KEYWORDS));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        // 接收到广播消息
        void udpComm_ReceiveEvent(string strData, string strIp)
        {
            try
            {
                // Sorts each datagram by how many parts it has around '='. One part is a search
                // reply or a plain set acknowledgement; two parts are a parameter reply or a set
                // acknowledgement with data.
                LogFile.LogHit(string.Format("接收数据为:{0}, IP地址:{1}, ", strData, strIp));
                bool bSet = false;
                // A reply counts as the answer to the pending set command when it contains that
                // command's text. SetCmd is blank outside btnSet_Click, which keeps ordinary
                // replies out of this path.
                if (strData.Contains(SetCmd) && !string.IsNullOrWhiteSpace(SetCmd))
                {
                    bSet = true;
                }
                // Empty pieces are removed, so 'A=' and '=B' each yield one part.
                List<string> listParam = strData.Split(new char[] { '='}, StringSplitOptions.RemoveEmptyEntries).ToList();
                if (listParam == null || listParam.Count <= 0)
                {
                    return;
                }

                // TrimEnd with an empty array strips trailing white space, such as a line ending,
                // before the last part is split into comma-separated values.
                List<string> listData = listParam.Last().TrimEnd(new char[]{}).Split(new char[] { ','}, StringSplitOptions.RemoveEmptyEntries).ToList();
                if (listData == null || listData.Count == 0)
                {
                    return;
                }

                // A reply with no '=', such as ip,mac,name,x, lands here with four values read as
                // IP, MAC and name. A module is created only when the name contains CANET200 and
                // its IP is not yet in listQueryCommBox.
                if (listParam.Count == 1)
                {
                    // 搜索到设备
                    if (listData.Count == 4 &&
                        listData[2].IndexOf("CANET200") != -1 &&
                        listQueryCommBox.FindIndex(p => p.BoxIP.Equals(listData.First())) == -1)
                    {
                        // Every found module is typed as a CAN box and kept in listQueryCommBox,
                        // which later replies use to find it by IP.
                        CommBoxParam boxParam = new CommBoxParam(CommBoxParam.BoxType.CanBox);
                        boxParam.BoxIP = listData[0];
                        boxParam.BoxMac = listData[1];
                        boxParam.Name = listData[2];
                        listQueryCommBox.Add(boxParam);

                        // In All mode a found module is listed at once; in Chl mode it waits until
                        // a parameter reply maps a channel to it.
                        if (this.Mode == QueryType.All)
                        {
                            if (!listCommBox.Contains(boxParam))
                            {
                                listCommBox.Add(boxParam);
                            }

                            // Grid updates go through Invoke to the UI thread. They are skipped
                            // while the handle does not exist yet or after disposal.
                            if (!this.IsDisposed && this.IsHandleCreated)
                            {
                                this.Invoke(new Action(() =>
                                        {
                                            this.RefreshDataGridView();
                                        }));
                            }
                        }

                        // 查询参数盒子参数
                        if (boxParam.IsParamEmpty())
                        {
                            // A new module's parameters are requested straight away, which leads
                            // to the two-part replies handled below.
                            this.QueryCommBox(boxParam);
                        }
                    }

                    // A one-part reply that contains the pending command and +OK acknowledges it.
                    if (bSet && listParam[0].IndexOf("+OK") != -1)
                    {
                        this.GetSetResp.Set();
                    }
                }
                else if (listParam.Count == 2)
                {
                    if (!bSet)
                    {
                        // The part before '=' must contain +OK, and the trimmed text before +OK is
                        // the key passed to SetParam with the values. For K +OK=1,2 the key is K
                        // and the values are 1 and 2.
                        int nPos = listParam[0].IndexOf("+OK");
                        if (nPos == -1)
                        {
                            return;
                        }

                        // Replies are matched to a module by sender IP; one from an IP that no
                        // search found is dropped.
                        int nBox = listQueryCommBox.FindIndex(p => p.BoxIP.Equals(strIp));
                        if (-1 == nBox)
                        {
                            return;
                        }

                        CommBoxParam boxParam = listQueryCommBox[nBox];
                        boxParam.SetParam(strIp, listParam[0].Substring(0, nPos).Trim(), listData);
                        // 映射设备
                        MapDevToCommBox(boxParam);

                        // In Chl mode a module becomes visible only once mapping gives it a
                        // channel; until then its reply updates it without any grid change.
                        if (this.Mode == QueryType.Chl)
                        {
                            if (boxParam.ListChl != null && boxParam.ListChl.Count > 0)
                            {
                                // 参数不为空才显示
                                if (!listCommBox.Contains(boxParam))
                                {
                                    listCommBox.Add(boxParam);
                                }

                                if (!this.IsDisposed && this.IsHandleCreated)
                                {
                                    this.Invoke(new Action(() =>
                                    {
                                        this.RefreshDataGridView();
                                        // RefreshCtrolParam takes the module's index in
                                        // listCommBox, which matches the grid rows.
                                        this.RefreshCtrolParam(this.listCommBox.IndexOf(boxParam));
                                    }));
                                }
                            }
                            else
                            {
                                return;
                            }
                        }
                        else
                        {
                            // In All mode the module was listed by its search reply, so only its
                            // row and, if it is current, the editors are refreshed. If it is not
                            // in listCommBox, IndexOf gives -1 and RefreshCtrolParam ignores it.
                            if (!this.IsDisposed && this.IsHandleCreated)
                            {
                                this.Invoke(new Action(() =>
                                {
                                    this.RefreshCtrolParam(this.listCommBox.IndexOf(boxParam));
                                }));
                            }
                        }
                    }
                    else if (listParam[1].IndexOf("+OK") != -1 || listParam[0].IndexOf("+OK") != -1)
                    {
                        // With data after '=', +OK on either side acknowledges the pending set
                        // command. Set needs no UI thread, so it can release btnSet_Click while
                        // that method waits.
                        this.GetSetResp.Set();
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        // 刷新DataGridView
        private void RefreshDataGridView()
        {
            // Rebuilds the virtual grid from listCommBox, keeping the current row index when it is
            // still in range, then enables editing. Callers reach it through Invoke because it
            // touches controls.
            int nIndex = 0;
            if (this.dataGridViewCommBox.CurrentCell != null)
            {
                nIndex = this.dataGridViewCommBox.CurrentCell.RowIndex;
            }

            this.dataGridViewCommBox.RowCount = 0;
            this.dataGridViewCommBox.RowCount = this.listCommBox.Count;

            if (nIndex < this.listCommBox.Count)
            {
                this.dataGridViewCommBox.CurrentCell = this.dataGridViewCommBox.Rows[nIndex].Cells[0];
            }
            RefreshEnable();
        }

        // 刷新参数
        private void RefreshCtrolParam(int nIndex)
        {
            // Indexes outside listCommBox, such as -1 from IndexOf, are ignored.
            if (nIndex < 0 || nIndex >= this.listCommBox.Count)
            {
                return;
            }

            // With no current cell, row 0 counts as current.
            int nCurrentIndex = 0;
            if (this.dataGridViewCommBox.CurrentCell != null)
            {
                nCurrentIndex = this.dataGridViewCommBox.CurrentCell.RowIndex;
            }

            // The editors change only when the updated module is the selected row, so a reply for
            // another module does not overwrite what the user is editing.
            if (nIndex == nCurrentIndex)
            {
                if (this.commBoxEdit == null)
                {
                    this.commBoxEdit = this.listCommBox[nIndex];
                }
                this.RefreshCtrol(this.listCommBox[nIndex]);
            }

            if (this.dataGridViewCommBox.RowCount > nIndex)
            {
                // Only that row is repainted, so its cells are fetched again through
                // CellValueNeeded.
                this.dataGridViewCommBox.Invalidate(this.dataGridViewCommBox.GetRowDisplayRectangle(nIndex, false));
            }
        }

        // 获取通信模块参数
        public bool GetCommBoxParam()
        {
            try
            {
                // Copies the editor texts into commBoxEdit under the same twelve keys RefreshCtrol
                // reads. Values go in as typed, and the method returns false only when it has
                // logged an exception.
                this.commBoxEdit.SetParam(CommInterface.Type.CAN, 1, InterfaceParam.Type.BAUD, this.comboBoxCan1Baud.Text);
                this.commBoxEdit.SetParam(CommInterface.Type.CAN, 1, InterfaceParam.Type.BULIDTIME, this.txtPackTimeCan1.Text);
                this.commBoxEdit.SetParam(CommInterface.Type.CAN, 1, InterfaceParam.Type.BULIDLEN, this.txtPackLenCan1.Text);

                this.commBoxEdit.SetParam(CommInterface.Type.CAN, 2, InterfaceParam.Type.BAUD, this.comboBoxCan2Baud.Text);
                this.commBoxEdit.SetParam(CommInterface.Type.CAN, 2, InterfaceParam.Type.BULIDTIME, this.txtPackTimeCan2.Text);
                this.commBoxEdit.SetParam(CommInterface.Type.CAN, 2, InterfaceParam.Type.BULIDLEN, this.txtPackLenCan2.Text);

                this.commBoxEdit.SetParam(CommInterface.Type.RS485, 1, InterfaceParam.Type.BAUD, this.comboBoxBaud.Text);
                this.commBoxEdit.SetParam(CommInterface.Type.RS485, 1, InterfaceParam.Type.DATABIT, this.comboBoxDataBits.Text);
                this.commBoxEdit.SetParam(CommInterface.Type.RS485, 1, InterfaceParam.Type.CHECKBIT, this.comboBoxCheckBit.Text);
                this.commBoxEdit.SetParam(CommInterface.Type.RS485, 1, InterfaceParam.Type.STOPBIT, this.comboBoxStopBit.Text);
                this.commBoxEdit.SetParam(CommInterface.Type.RS485, 1, InterfaceParam.Type.BULIDTIME, this.txtPackTime.Text);
                this.commBoxEdit.SetParam(CommInterface.Type.RS485, 1, InterfaceParam.Type.BULIDLEN, this.txtPackLen.Text);
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        // 映射中位机设备
        public void MapDevToCommBox(CommBoxParam commBox)
        {
            try
            {
                // Rebuilds ListZwj from the module's socket client IPs: each IP equal to a
                // device's IP in ListDevice adds that device once, and unmatched IPs are ignored.
                List<string> listClientIP = commBox.GetSocketClientIP();
                commBox.ListZwj = new List<Device>();
                foreach (string item in listClientIP)
                {
                    int nIndex = ListDevice.FindIndex(p => p.IP.Equals(item));
                    if (-1 != nIndex && !commBox.ListZwj.Contains(ListDevice[nIndex]))
                    {
                        commBox.ListZwj.Add(ListDevice[nIndex]);
                    }
                }

                // Channels are touched only when at least one device matched; otherwise ListChl
                // keeps its previous contents.
                if (commBox.ListZwj.Count > 0)
                {
                    if (this.Mode == QueryType.Chl)
                    {
                        // Chl mode takes the first passed channel whose ListMac holds this
                        // module's MAC and adds it if its four ids are new; further matching
                        // channels are not added.
                        int nIndex = this.ListCurrentChl.FindIndex(p => p.ListMac.Contains(commBox.BoxMac));
                        if (-1 == nIndex)
                        {
                            return;
                        }

                        Channel chl = this.ListCurrentChl[nIndex];
                        if (-1 == commBox.ListChl.FindIndex(p => p.DevType == chl.DevType &&
                                                                 p.DevID == chl.DevID &&
                                                                 p.UnitID == chl.UnitID &&
                                                                 p.ChlID == chl.ChlID))
                        {
                            commBox.ListChl.Add(chl);
                        }
                    }
                    else
                    {
                        // All mode replaces ListChl with every stored channel on the matched
                        // devices that is bound to this MAC.
                        commBox.ListChl = GetChlOfBoxMac(commBox.ListZwj, commBox.BoxMac);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        // 获取当前设备
        public List<Device> GetCurrentDev()
        {
            List<Device> listDevice = new List<Device>();
            try
            {
                // Takes the distinct device ids of the passed channels, so channels on devices 4,
                // 4 and 9 give ids 4 and 9; each id is then looked up in ListDevice.
                IEnumerable<ushort> listDevId = this.ListCurrentChl.Select(p => p.DevID).ToList().Distinct();
                if (listDevId == null)
                {
                    return listDevice;
                }

                foreach (ushort devId in listDevId)
                {
                    Device dev = ListDevice.Find(p => p.DevID == devId);
                    if (dev != null)
                    {
                        listDevice.Add(dev);
                    }
                }
                return listDevice;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return listDevice;
            }
        }

        // 查找通道
        public List<Channel> LookForChls(Common.DevType.type devType, ushort sDevID)
        {
            List<Channel> listChl = new List<Channel>();
            try
            {
                if (this.CurrentClient != null)
                {

                    // Gets the channel list from the client, then loads their stored module MACs
                    // from the server's table. Without a client the result is an empty list.
                    listChl = this.CurrentClient.LookForChls(devType, sDevID);
                    MySql.GetChlBoxMac(this.CurrentClient.SvrIP, listChl);
                }
                return listChl;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return listChl;
            }
        }

        // 获取绑定到box mac 的通道
        public List<Channel> GetChlOfBoxMac(List<Device> listZwj, string strMac)
        {
            List<Channel> listChl = new List<Channel>();
            try
            {
                if (this.CurrentClient == null)
                {
                    return listChl;
                }

                // Each stored row is four ints, read as device type, device id, unit id and
                // channel id; rows of any other length are skipped.
                List<int[]> listIndex = MySql.GetChlOfBoxMac(this.CurrentClient.SvrIP, listZwj, strMac);
                List<Channel> listTmp = new List<Channel>();
                foreach (int[] item in listIndex)
                {
                    if (item == null || item.Length != 4)
                    {
                        continue;
                    }

                    Common.DevType.type nDevType = (Common.DevType.type)item[0];
                    ushort nDevId = (ushort)item[1];
                    // The channel list is reloaded only when the device changes from the last
                    // lookup. Rows for devices 5, 5 and then 6 load device 5 once and device 6
                    // once.
                    if (listTmp.FindIndex(p => p.DevType == nDevType && p.DevID == nDevId) == -1)
                    {
                        listTmp = LookForChls(nDevType, nDevId);
                    }
                    Channel chl = listTmp.Find(p => p.DevType == nDevType && p.DevID == nDevId && p.UnitID == item[2] && p.ChlID == item[3]);
                    // The same channel object is not added twice.
                    if (chl != null && !listChl.Contains(chl))
                    {
                        listChl.Add(chl);
                    }
                }
                return listChl;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return listChl;
            }
        }

        // 设置
        private void btnSet_Click(object sender, EventArgs e)
        {
            // Sends the edited settings to the module shown in the editors one command at a time,
            // each waiting up to one second for its acknowledgement.
            try
            {
                // Without a module shown in the editors, failure is reported at once.
                if (this.commBoxEdit == null)
                {
                    MessageBox.Show(Resource.SetupFailed + "!", Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Editor values are saved into commBoxEdit first, so GetSetAtCmd builds its
                // commands from what is on screen.
                this.GetCommBoxParam();
                this.udpComm.SetIPEndPoint(commBoxEdit.BoxIP);
                List<string> listCmd = new List<string>();
                listCmd.AddRange(commBoxEdit.GetSetAtCmd());
                // An IntPort query is appended after the set commands and is waited on like them.
                listCmd.Add(commBoxEdit.GetQueryAtCmd(CommBoxParam.ATCmdType.IntPort));

                // The search keyword is sent without waiting and before SetCmd is set, so its
                // reply is handled as a search reply.
                this.udpComm.Send(CommBoxParam.SEARCH_KEYWORDS);
                LogFile.LogHit(string.Format("IP地址:{0}, 发送消息:{1}", commBoxEdit.BoxIP, CommBoxParam.SEARCH_KEYWORDS));
                SetCmd = string.Empty;
                for (int nIndex = 0; nIndex < listCmd.Count; nIndex++)
                {
                    // SetCmd is set and the event reset before sending, so only an acknowledgement
                    // of this command, seen in udpComm_ReceiveEvent, can release the wait.
                    SetCmd = listCmd[nIndex];
                    this.GetSetResp.Reset();
                    this.udpComm.Send(listCmd[nIndex]);
                    LogFile.LogHit(string.Format("IP地址:{0}, AT指令:{1}", commBoxEdit.BoxIP, listCmd[nIndex]));
                    // WaitOne blocks the UI thread for up to 1000 ms per command. The first
                    // missing acknowledgement reports failure, and the remaining commands are not
                    // sent.
                    if (!this.GetSetResp.WaitOne(1000))
                    {
                        MessageBox.Show(Resource.SetupFailed + "!", Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                // Clearing SetCmd makes the receive handler treat replies as search and parameter
                // replies again.
                SetCmd = string.Empty;
                MessageBox.Show(Resource.SetSuccessfully + "!");
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }     

        // 刷新
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Re-queries the module shown; the editors update through RefreshCtrolParam when its
            // reply arrives.
            if (this.commBoxEdit != null)
            {
                this.QueryCommBox(this.commBoxEdit);
            }
        }

        // 定时器
        private void TimerUp(object sender, ElapsedEventArgs e)
        {
            try
            {
                // Runs once a second off the UI thread. After the 60th tick the timer stops until
                // RestartTimer; before that it repeats the broadcast only while listCommBox is
                // empty and stops as soon as a module is listed.
                TimerIndex++;
                if (TimerIndex >= 60)
                {
                    this.timer.Stop();
                    return;
                }
                if (listCommBox.Count <= 0)
                {
                    this.SearchCommBox();
                }
                else
                {
                    this.timer.Stop();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void RestartTimer()
        {
            try
            {
                // Resets the tick count first so the new round gets the full 60 ticks; Stop then
                // Start restarts the one-second interval.
                TimerIndex = 0;
                if (this.timer == null)
                {
                    // A missing timer is created by InitTimer, which also starts it.
                    InitTimer();
                    return;
                }
                this.timer.Stop();
                this.timer.Start();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
    }
}
