/*
 * Finds communication boxes by UDP broadcast, queries their parameters with AT commands and links
 * each box to devices and channels. It also binds or unbinds channels and pushes baud rates to
 * boxes, then waits for the boxes to reboot. The constructor loads devices and channel bindings,
 * then starts a broadcast search. A one-second timer repeats the search until a box appears or 60
 * ticks pass. Replies arrive on udpComm_ReceiveEvent: a search reply adds a box to
 * ListQueryCommBox and triggers a parameter query. A parameter reply fills that box, maps it to
 * devices and raises the UI callbacks. Mode decides which of these two steps puts a box into
 * ListCommBox.
 */
using Common;
using Network;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using Common.Resource;

namespace Steps.NetComm
{
    public class CommunicationBoxParamSetService : IDisposable
    {
        /// <summary>
        /// Receiving socket on SEARCH_PORT, used for searches and parameter queries; its replies
        /// reach udpComm_ReceiveEvent.
        /// </summary>
        private UdpComm udpComm;
        /// <summary>
        /// Send-only socket, created on first use by SetBoxParam.
        /// </summary>
        private UdpComm udpCommSend;
        /// <summary>
        /// Boxes shown to the UI. In All mode a box is added on its search reply; in Chl mode it is
        /// added only after its parameter reply.
        /// </summary>
        public List<CommBoxParam> ListCommBox = new List<CommBoxParam>();
        /// <summary>
        /// Every box that answered the current search, one per IP. OnRefreshCtrolParam receives
        /// indexes into this list.
        /// </summary>
        public List<CommBoxParam> ListQueryCommBox = new List<CommBoxParam>();
        public Client CurrentClient;
        public List<Device> ListDevice = new List<Device>();
        /// <summary>
        /// Channels being edited. In the constructor, an empty or null list selects QueryType.All.
        /// </summary>
        public List<Channel> ListCurrentChl = new List<Channel>();
        public List<Device> ListCurrentDevice = new List<Device>();
        /// <summary>
        /// Every channel of the first current channel's device, with its box bindings loaded from
        /// the database. Row indexes from the UI refer to this list.
        /// </summary>
        public List<Channel> listDevChl = new List<Channel>();
        private System.Timers.Timer timer;
        /// <summary>
        /// Count of timer ticks since the last start or restart; TimerUp stops the timer once it
        /// passes 60.
        /// </summary>
        private int TimerIndex;
        public Action OnRefreshCommBoxList;
        public Action<int> OnRefreshCtrolParam;
        private Thread ThreadSend;
        /// <summary>
        /// Chl:查询指定通道绑定的通讯盒设置. All:全部通讯盒参数
        /// </summary>
        public QueryType Mode = QueryType.Chl;
        private string SetCmd = string.Empty;
        
        /// <summary>
        /// Set when a reply to SetCmd carries +OK.
        /// </summary>
        AutoResetEvent GetSetResp = new AutoResetEvent(false);

        /// <summary>
        /// Runs Init right away, so a broadcast search is already out when the constructor returns.
        /// </summary>
        public CommunicationBoxParamSetService(Client client, List<Channel> listChl)
        {
            CurrentClient = client;
            ListCurrentChl = listChl;
            Init();
        }

        /// <summary>
        /// Keeps only the devices that own at least one current channel. ListDevice must already be
        /// filled, which Init does when a client is present.
        /// </summary>
        public void InitOnload()
        {
            ListCurrentDevice = GetCurrentDev(ListCurrentChl, ListDevice);
        }
        /// <summary>
        /// With a client, this loads all devices, then the channels of the first current channel's
        /// device. It prepares the box map tables and defaults, and loads box MACs and IPs into
        /// both the current channels and listDevChl. The search runs last, after Mode and the timer
        /// are set.
        /// </summary>
        private void Init()
        {
            if (CurrentClient != null)
            {
                ListDevice = CurrentClient.LookForAllDev(DevType.type.DigAll);
                
                List<Channel> listDevChls = CurrentClient.LookForChls(ListCurrentChl[0].DevType, ListCurrentChl[0].DevID);
                MySql.CreateCommBoxMapTable(CurrentClient.SvrIP);
                MySql.SetCanAnd485Defult(CurrentClient.SvrIP);
                MySql.GetChlBoxMac(CurrentClient.SvrIP, ListCurrentChl);
                listDevChl = MySql.GetListBramedorBoxMap(CurrentClient.SvrIP, listDevChls, ListCurrentChl[0].DevUid);
            }
            InitQueryType();
            InitTimer();
            SearchCommBox();
        }
        private void InitQueryType()
        {
            if (ListCurrentChl == null || ListCurrentChl.Count == 0)
            {
                Mode = QueryType.All;
                return;
            }
            Mode = QueryType.Chl;
        }
        /// <summary>
        /// Ticks every 1000 ms with AutoReset, so TimerUp runs about once per second until it stops
        /// itself.
        /// </summary>
        private void InitTimer()
        {
            TimerIndex = 0;
            int interval = 1000;
            timer = new System.Timers.Timer(interval);
            timer.AutoReset = true;
            timer.Enabled = true;
            timer.Elapsed += new System.Timers.ElapsedEventHandler(TimerUp);
            timer.Start();
        }
        /// <summary>
        /// Resets the tick count so that a new search gets another full 60-tick window.
        /// </summary>
        private void RestartTimer()
        {
            try
            {
                if (timer == null)
                {
                    InitTimer();
                    return;
                }
                timer.Stop();
                TimerIndex = 0;
                timer.Start();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 查询通讯盒参数
        /// </summary>
        /// <param name="commBox"></param>
        public void QueryCommBox(CommBoxParam commBox)
        {
            try
            {
                // Aims the shared receiving socket at this box, so the replies come back through
                // udpComm_ReceiveEvent.
                udpComm.SetIPEndPoint(commBox.BoxIP);
                List<string> listCmd = new List<string>();
                listCmd.AddRange(commBox.GetQueryAtCmd());
                // The box's search keyword goes first, then each AT query command follows with a
                // 20 ms gap.
                udpComm.Send(commBox.SEARCH_KEYWORDS);
                for (int i = 0; i < listCmd.Count; i++)
                {
                    udpComm.Send(listCmd[i]);
                    Thread.Sleep(20);
                    LogFile.LogHit(string.Format("IP地址:{0}, AT指令:{1}", commBox.BoxIP, listCmd[i]));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 搜索通讯盒
        /// </summary>
        public void SearchCommBox(bool bPrintLog = true)
        {
            try
            {
                // The socket is created once; later calls reuse it.
                if (udpComm == null)
                {
                    udpComm = new UdpComm(CommBoxParam.SEARCH_PORT, true);
                }
                // Removing the handler before adding it keeps one subscription however often a
                // search runs.
                udpComm.ReceiveEvent -= new Action<string, string>(udpComm_ReceiveEvent);
                udpComm.ReceiveEvent += new Action<string, string>(udpComm_ReceiveEvent);
                List<string> listIp = new List<string>();
                // Sends to the broadcast address of each local network and also to the limited
                // broadcast address 255.255.255.255.
                listIp.AddRange(UdpComm.GetBroadcastFamily());
                listIp.Add(IPAddress.Broadcast.ToString());
               
                foreach (string ipaddress in listIp)
                {
                    udpComm.SetIPEndPoint(ipaddress);
                    udpComm.Send(CommBoxParam.SEARCH_KEYWORDS_USR);
                    if (bPrintLog)
                    LogFile.LogHit(string.Format("广播地址:{0},发送数据:{1}", ipaddress, CommBoxParam.SEARCH_KEYWORDS_USR));
                }
                // The USR search keyword goes out on every broadcast address first. After a 200 ms
                // pause the BRAMEDOR keyword is sent.
                Thread.Sleep(200);
                foreach (string ipaddress in listIp)
                {
                    udpComm.SetIPEndPoint(ipaddress);
                    udpComm.Send(CommBoxParam.SEARCH_KEYWORDS_BRAMEDOR);
                    if (bPrintLog)
                    LogFile.LogHit(string.Format("广播地址:{0},发送数据:{1}", ipaddress, CommBoxParam.SEARCH_KEYWORDS_BRAMEDOR));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The reply is split on '=' and the text after the last '=' is split on ','. A part count
        /// of one means a search reply of comma fields. A count of two means an AT reply, with a
        /// command plus +OK before the '=' and values after it. Replies with more parts are
        /// ignored.
        /// </summary>
        void udpComm_ReceiveEvent(string strData, string strIp)
        {
            try
            {
                LogFile.LogHit(string.Format("接收数据为:{0}, IP地址:{1}, ", strData, strIp));
                bool bRecvSetResp = false;
                CommBoxParam.BoxType boxTypeNew = CommBoxParam.BoxType.UsrBox;
                // A blank SetCmd never counts as a set response, since every string contains the
                // empty string.
                if (strData.Contains(SetCmd) && !string.IsNullOrWhiteSpace(SetCmd))
                {
                    bRecvSetResp = true;
                }
                List<string> listStrData = strData.Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                if (listStrData == null || listStrData.Count <= 0)
                {
                    return;
                }
                // Only trailing whitespace is trimmed before the comma split, so line endings do
                // not become part of the last value.
                List<string> listData = listStrData.Last().TrimEnd().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                if (listData == null || listData.Count == 0)
                {
                    return;
                }
                if (listStrData.Count == 1)
                {
                    // A search reply needs exactly four fields. Fields 0, 1 and 2 are used as IP,
                    // MAC and name.
                    if (listData.Count == 4)
                    {
                        // Only names containing CANET200 or BRAMEDOR are accepted. A name with
                        // BRAMEDOR switches the box type from the UsrBox default.
                        if (listData[2].IndexOf("CANET200") != -1 || listData[2].IndexOf("BRAMEDOR") != -1)
                        {
                            // The IP checks for duplicates, so repeated broadcasts do not add the
                            // same box twice.
                            int indexChl = ListQueryCommBox.FindIndex(p => p.BoxIP.Equals(listData.First()));
                            if (indexChl == -1)
                            {
                                if (listData[2].IndexOf("BRAMEDOR") != -1)
                                {
                                    boxTypeNew = CommBoxParam.BoxType.Bramedor;
                                }
                                CommBoxParam commBox = new CommBoxParam(boxTypeNew);
                                commBox.BoxIP = listData[0];
                                commBox.BoxMac = listData[1];
                                commBox.Name = listData[2];
                                ListQueryCommBox.Add(commBox);
                                if (Mode == QueryType.All)
                                {
                                    if (!ListCommBox.Contains(commBox))
                                    {
                                        ListCommBox.Add(commBox);
                                    }
                                    if (OnRefreshCommBoxList != null)
                                    {
                                        OnRefreshCommBoxList();
                                    }
                                }
                                // Parameters are queried only for a box with none yet; their reply
                                // then comes back through the two-part branch.
                                if (commBox.IsParamEmpty())
                                {
                                    QueryCommBox(commBox);
                                }
                            }
                        }
                    }
                    if (bRecvSetResp)
                    {
                        if (listStrData[0].IndexOf("+OK") != -1)
                        {
                            GetSetResp.Set();
                        }
                    }
                }
                else if (listStrData.Count == 2)
                {
                    if (!bRecvSetResp)
                    {
                        // Text before +OK is the command name; for example, "X +OK=1,2" gives "X"
                        // and the values ["1", "2"] to SetParam.
                        int indexOk = listStrData[0].IndexOf("+OK");
                        if (indexOk == -1)
                        {
                            return;
                        }
                        // AT replies are matched by sender IP, so a box must have answered the
                        // search first.
                        int indexChl = ListQueryCommBox.FindIndex(p => p.BoxIP.Equals(strIp));
                        if (-1 == indexChl)
                        {
                            return;
                        }
                        CommBoxParam commBoxQuery = ListQueryCommBox[indexChl];
                        commBoxQuery.SetParam(strIp, listStrData[0].Substring(0, indexOk).Trim(), listData);
                        // Links the box to devices, and to channels, as soon as its parameters are
                        // known.
                        MapDevToCommBox(commBoxQuery, ListDevice, ListCurrentChl, CurrentClient, Mode);
                        if (Mode == QueryType.Chl)
                        {
                            if (!ListCommBox.Contains(commBoxQuery))
                            {
                                ListCommBox.Add(commBoxQuery);
                            }
                            if (null != OnRefreshCommBoxList)
                            {
                                OnRefreshCommBoxList();
                            }
                            if (OnRefreshCtrolParam != null)
                            {
                                OnRefreshCtrolParam(indexChl);
                            }
                        }
                        else
                        {
                            if (OnRefreshCtrolParam != null)
                            {
                                OnRefreshCtrolParam(indexChl);
                            }
                        }
                    }
                    else if (listStrData[1].IndexOf("+OK") != -1)
                    {
                        GetSetResp.Set();
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Turns row indexes into listDevChl channels and has the edited box send its settings for
        /// them. A row index out of range is logged and returns false.
        /// </summary>
        public bool SetBoxParam(List<int> listRowIndex, CommBoxParam commBoxEdit)
        {
            try
            {
                List< Channel> listChl = new List<Channel>();
                for (int i = 0; i < listRowIndex.Count; i++)
                {
                    listChl.Add(listDevChl[listRowIndex[i]]);
                }
                if (udpCommSend == null)
                {
                    udpCommSend = new UdpComm(CommBoxParam.SEARCH_PORT, false);
                }
                return commBoxEdit.SendBoxSetParam(udpCommSend, listChl);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Repeats the broadcast each second while no box is listed. It logs only on every tenth
        /// tick: 10, 20 … 60. The timer stops after tick 60, or at the first tick that finds
        /// ListCommBox non-empty.
        /// </summary>
        private void TimerUp(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                TimerIndex += 1;
                if (TimerIndex > 60)
                {
                    timer.Stop();
                    return;
                }
                bool bPrintLog = false;
                if (TimerIndex % 10 == 0)
                {
                    bPrintLog = true;
                }
                if (ListCommBox.Count <= 0)
                {
                    SearchCommBox(bPrintLog);
                }
                else
                {
                    timer.Stop();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 获取属于当前设备下的通道集合以及重新计算通道数量
        /// </summary>
        /// <param name="commBox"></param>
        /// <param name="listAllDevice"></param>
        /// <returns></returns>
        public static void MapDevToCommBox(CommBoxParam commBox, List<Device> listAllDevice, List<Channel> listCurrentChl, Client currentClient, QueryType mode)
        {
            try
            {
                List<string> listIP = commBox.GetSocketClientIP();
                commBox.ListZwj = new List<Device>();
                foreach (string item in listIP)
                {
                    int index = listAllDevice.FindIndex(p => p.IP.Equals(item));
                    if (-1 != index && !commBox.ListZwj.Contains(listAllDevice[index]))
                    {
                        commBox.ListZwj.Add(listAllDevice[index]);
                    }
                }
                if (commBox.ListZwj.Count <= 0)
                {
                    return;
                }
                else if (mode == QueryType.Chl)
                {
                    //找到绑定当前通道的通讯盒
                    int indexCurrentChl = listCurrentChl.FindIndex(p => p.ListMac.Contains(commBox.BoxMac));
                    if (-1==indexCurrentChl)
                    {
                        return;
                    }
                    Channel currentChl = listCurrentChl[indexCurrentChl];
                    if (-1 == commBox.ListChl.FindIndex(p => p.DevType == currentChl.DevType && p.DevID == currentChl.DevID && p.UnitID == currentChl.UnitID && p.ChlID == currentChl.ChlID))
                    {
                        commBox.ListChl.Add(currentChl);
                    }
                }
                else
                {
                    commBox.ListChl = GetChlOfBoxMac(currentClient, commBox.ListZwj, commBox.BoxMac);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Returns one device per distinct DevID among the channels. A device is matched by DevID
        /// alone, and IDs with no device are skipped.
        /// </summary>
        public static List<Device> GetCurrentDev(List<Channel> listCurrentChl, List<Device> listDevice)
        {
            List<Device> listDev = new List<Device>();
            try
            {
                IEnumerable<ushort> listUshort = listCurrentChl.Select(p => p.DevID).ToList().Distinct();
                if (listUshort == null)
                {
                    return listDev;
                }
                foreach (ushort devId in listUshort)
                {
                    Device device = listDevice.Find(p => p.DevID == devId);
                    if (device != null)
                    {
                        listDev.Add(device);
                    }
                }
                return listDev;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return listDev;
            }
        }
        /// <summary>
        /// Gets the device's channels from the client and fills in their box bindings from the
        /// database. With no client it returns an empty list.
        /// </summary>
        public static List<Channel> LookForChls(Client currentClient, DevType.type devType, ushort sDevID)
        {
            List<Channel> listChannel = new List<Channel>();
            try
            {
                if (currentClient != null)
                {
                    listChannel = currentClient.LookForChls(devType, sDevID);
                    MySql.GetChlBoxMac(currentClient.SvrIP, listChannel);
                }
                return listChannel;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return listChannel;
            }
        }

        /// <summary>
        /// Each database row must hold four values: device type, device ID, unit ID and channel ID;
        /// other rows are skipped. One device's channel list is cached, and it is reloaded only
        /// when a row names a device it lacks. Consecutive rows for the same device therefore cost
        /// one lookup. The result holds each channel once.
        /// </summary>
        public static List<Channel> GetChlOfBoxMac(Client currentClient, List<Device> listZwj, string strMac)
        {
            List<Channel> listChl = new List<Channel>();
            try
            {
                if (currentClient == null)
                {
                    return listChl;
                }
                List<int[]> listTuple = new List<int[]>();
                listTuple = MySql.GetChlOfBoxMac(currentClient.SvrIP, listZwj, strMac);
                List<Channel> listChannel = new List<Channel>();
                foreach (int[] item in listTuple)
                {
                    if (item == null || item.Length != 4)
                    {
                        continue;
                    }
                    DevType.type devType = (DevType.type)item[0];
                    ushort nDevId = (ushort)item[1];
                    if (listChannel.FindIndex(p => p.DevType == devType && p.DevID == nDevId) == -1)
                    {
                        listChannel = LookForChls(currentClient, devType, nDevId);
                    }
                    Channel chl = listChannel.Find(p => p.DevType == devType && p.DevID == nDevId && p.UnitID == item[2] && p.ChlID == item[3]);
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

        /// <summary>
        /// Stops receiving and the search timer; the instance is not meant to be searched with
        /// again afterwards.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (udpComm != null)
                {
                    udpComm.StopReceive();
                }
                timer.Stop();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        public void Refresh(CommBoxParam commBoxEdit)
        {
            if (commBoxEdit != null)
            {
                QueryCommBox(commBoxEdit);
            }
        }

        /// <summary>
        /// Clears both box lists and tells the UI before the broadcast, so stale boxes vanish and
        /// only new replies fill them. Chl mode waits for parameters before a box is listed.
        /// </summary>
        public void Search()
        {
            try
            {
                Mode = QueryType.Chl;
                ListCommBox.Clear();
                ListQueryCommBox.Clear();
                if (OnRefreshCommBoxList != null)
                {
                    OnRefreshCommBoxList();
                }
                SearchCommBox();
                RestartTimer();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Same as Search, but in All mode every box that answers the search is listed at once.
        /// </summary>
        public void SearchAll()
        {
            try
            {
                Mode = QueryType.All;
                ListCommBox.Clear();
                ListQueryCommBox.Clear();
                if (OnRefreshCommBoxList != null)
                {
                    OnRefreshCommBoxList();
                }
                SearchCommBox();
                RestartTimer();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }


        /// <summary>
        /// Binding is offered only for a row inside listDevChl whose channel has no CAN or RS-485
        /// binding. A negative index throws, is logged, and gives false.
        /// </summary>
        public bool GetMenuItemBindChlEnabled(int nIndex)
        {
            try
            {
                if (listDevChl.Count <= nIndex)
                {
                    return false;
                }
                if (listDevChl[nIndex].ListRs485.Count > 0 || listDevChl[nIndex].ListCan.Count > 0)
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
        /// <summary>
        /// 解绑通道
        /// </summary>
        /// <param name="listChlIndex"></param>
        public void Unbind(List<int> listChlIndex)
        {
            try
            {
                foreach (int rowIndex in listChlIndex)
                {
                    if (listDevChl.Count > rowIndex)
                    {
                        Channel chl = listDevChl[rowIndex];
                        chl.ListMac.Clear();
                        chl.ListBoxIP.Clear();
                        chl.ListCan.Clear();
                        chl.ListRs485.Clear();
                        MySql.UpdateChlBoxMac(CurrentClient.SvrIP, chl);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// True only if every row is inside listDevChl and has at least one CAN or RS-485 binding;
        /// an empty list gives true.
        /// </summary>
        public bool GetMenuItemUnbindEnabled(List<int> listRowIndex)
        {
            try
            {
                foreach (int rowIndex in listRowIndex)
                {
                    if (listDevChl.Count <= rowIndex)
                    {
                        return false;
                    }
                    if (listDevChl[rowIndex].ListCan.Count <= 0 && listDevChl[rowIndex].ListRs485.Count <= 0)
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

        public enum QueryType
        {
            /// <summary>
            /// 查询全部
            /// </summary>
            All,
            /// <summary>
            /// 查询指定通道
            /// </summary>
            Chl
        }

        /// <summary>
        /// With no box selected, or no channel selected, both actions stay disabled and bindTip
        /// says why. Otherwise, unbinding depends on all selected channels. Binding needs exactly
        /// one selected box and checks only the first selected channel.
        /// </summary>
        public void MenuItemEnableBindChl(List<int> listRowIndex, List<int> listRowIndexChl, out bool unbindEnable, out bool bindEnable, out string bindTip)
        {
            bindTip = string.Empty;
            unbindEnable = false;
            bindEnable = false;
            try
            {
                if (listRowIndex == null || listRowIndex.Count <= 0)
                {
                    bindTip = Common.Resource.Resource.NoCommModuleSelect;
                    unbindEnable = false;
                    bindEnable = false;
                }
                else if (listRowIndexChl == null || listRowIndexChl.Count <= 0)
                {
                    bindTip = Common.Resource.Resource.notSelectChl;
                    unbindEnable = false;
                    bindEnable = false;
                }
                else
                {
                    unbindEnable = GetMenuItemUnbindEnabled(listRowIndexChl);
                    if (listRowIndex.Count == 1)
                    {
                        bool bind = GetMenuItemBindChlEnabled(listRowIndexChl.First());
                        bindEnable = bind;
                        if (!bind)
                        {
                            bindTip = Common.Resource.Resource.BoundChannel;

                        }
                    }
                    else
                    {
                        bindTip = Common.Resource.Resource.MultipleCommModulesCannotBeBoundAtTheSameTime;
                        bindEnable = false;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// For each channel: find its device, check it is bound to exactly one box IP and query
        /// that box's parameters. Then find the channel's bus index entry and wait for the device
        /// IP. Any DBC baud that differs from the box is changed, and the settings are sent. After
        /// all channels, it waits for every box that received settings to report a reboot. The
        /// first failure stops the run, puts a message in strError and returns false.
        /// </summary>
        public static bool SetBaudReboot(List<Channel> listChl, Common.Step step, Network.Client client, ref string strError, CommBoxParam.BoxType boxType = CommBoxParam.BoxType.UsrBox)
        {
            try
            {
                //波特率
                Dictionary<DBC.Type, List<uint>> dicBusIndex = step.GetStepBusIndex();
                List<BusIndexMap> listBusIndexMap = MySql.GetListBusIndexMap(client.SvrIP, listChl);
                //绑定信息
                MySql.GetChlBoxMac(client.SvrIP, listChl);
                // One socket and one box object are reused for every channel; BoxIP, MAC and the
                // CAN and RS-485 lists are overwritten per channel.
                UdpComm comm = new UdpComm(CommBoxParam.SEARCH_PORT,false);
                CommBoxParam commBox = new CommBoxParam(boxType);
                List<string> listIpAlreadySend = new List<string>();
                Device device = null;
                foreach (Channel chl in listChl)
                {
                    // The device is looked up again only when the channel belongs to a different
                    // device than the previous one.
                    if (device == null || device.DevID != chl.DevID || device.DevType != chl.DevType)
                    {
                        device = client.LookForDev(chl.DevType, chl.DevID);
                    }
                    if (device == null)
                    {
                        strError = string.Format(Resource1.GetZwjInfoFail, chl.devUnitChl_ID_ToString());
                        return false;
                    }
                    if (chl.ListBoxIP == null || chl.ListBoxIP.Count != 1)
                    {
                        strError = string.Format(Resource2.ChlBindBoxIpCount, chl.devUnitChl_ID_ToString(), 1);
                        return false;
                    }
                    commBox.BoxMac = chl.ListMac.First();
                    commBox.BoxIP = chl.ListBoxIP.First();
                    commBox.ListCAN = chl.ListCan;
                    commBox.List485 = chl.ListRs485;
                    Common.LogFile.LogHit(string.Format("通道{0},通讯盒({1},{2})查询参数...", chl.devUnitChl_ID_ToString(), commBox.BoxMac, commBox.BoxIP));
                    if (!commBox.SendBoxQueryParam(comm))
                    {
                        strError = string.Format(Resource1.ChlQueryBoxParamFail, chl.devUnitChl_ID_ToString());
                        return false;
                    }
                    BusIndexMap busIndexMap = listBusIndexMap.Find(p => p.DevUid == chl.DevUid && p.UnitID == chl.UnitID && p.ChlID == chl.ChlID);
                    if (busIndexMap == null)
                    {
                        strError = string.Format(Resource1.QueryBusIndexMapInfoFail, chl.devUnitChl_ID_ToString());
                        return false;
                    }
                    // Asks for the device IP once per second until it is known or about 20 s have
                    // passed.
                    DateTime dtTimeout = DateTime.Now;
                    while (true)
                    {
                        if ((DateTime.Now - dtTimeout).TotalSeconds > 20)
                        {
                            break;
                        }
                        if (!string.IsNullOrWhiteSpace(device.IP))
                        {
                            break;
                        }
                        client.SendGetZwjIP(chl.DevType, chl.DevID, null);
                        Thread.Sleep(1000);
                    }
                    if (string.IsNullOrWhiteSpace(device.IP))
                    {
                        strError = string.Format(Resource1.GetZwjIpFail, chl.devUnitChl_ID_ToString());
                        return false;
                    }
                    bool bNeedSetBaud = false;
                    foreach (DBC dbc in step.ListDbc)
                    {
                        if (dbc == null || dbc.GetAllCount() <= 0 || string.IsNullOrWhiteSpace(dbc.CommBaud))
                        {
                            continue;
                        }
                        uint idx = dbc.GetIdFromBusIndexMap(dicBusIndex, busIndexMap);
                        // Ordinary CAN uses port 18001. CAN FD types use 18008 plus the bus index,
                        // so index 2 gives "18010".
                        string strPort = "18001";
                        if (dbc.sendType == DBC.Type.canfd || dbc.sendType == DBC.Type.canfdExt)
                        {
                            strPort = (18008 + idx).ToString();
                        }
                        CommInterface commInt = commBox.GetCommInterface(device.IP, strPort, dbc.sendType);
                        if (commInt == null)
                        {
                            continue;
                        }
                        // An interface whose baud already matches is left alone, so a box with
                        // nothing to change gets no set command and no reboot wait.
                        if (dbc.CommBaud.Equals(commBox.GetBaud(commInt)))
                        {
                            continue;
                        }
                        commInt.SetParam(InterfaceParam.Type.波特率, dbc.CommBaud);
                        bNeedSetBaud = true;
                    }
                    if (!bNeedSetBaud)
                    {
                        continue;
                    }
                    // Each box IP is recorded once, even when several channels share the box, so
                    // its reboot is awaited once.
                    if (!listIpAlreadySend.Contains(commBox.BoxIP))
                    {
                        listIpAlreadySend.Add(commBox.BoxIP);
                    }
                    Common.LogFile.LogHit(string.Format("通道{0},通讯盒({1},{2})设置波特率...", chl.devUnitChl_ID_ToString(), commBox.BoxMac, commBox.BoxIP));
                    if (!commBox.SendBoxSetParam(comm, listChl))
                    {
                        strError = string.Format(Common.Resource.ResourceN.ChlBoxSetParamFail, chl.devUnitChl_ID_ToString(), commBox.BoxMac, commBox.BoxIP);
                        return false;
                    }
                }
                DateTime dtTimeout2 = DateTime.Now;
                // Allows 10 s per box in total; for example, three boxes get 30 s.
                int nTimeoutSeconds = listIpAlreadySend.Count * 10;
                while (true)
                {
                    //总超时时间,每个命令至少10S
                    if ((DateTime.Now - dtTimeout2).TotalSeconds > nTimeoutSeconds)
                    {
                        break;
                    }
                    int nCount = listIpAlreadySend.Count;
                    if (nCount == 0)
                    {
                        break;
                    }
                    for (int i = 0; i < nCount; i++)
                    {
                        if (listIpAlreadySend.Count == 0 || i >= listIpAlreadySend.Count)
                        {
                            break;
                        }
                        commBox.BoxIP = listIpAlreadySend[i];
                        if (commBox.QueryRebootSuccess(comm, boxType))
                        {
                            // Stepping i back after RemoveAt keeps the next IP from being skipped.
                            listIpAlreadySend.RemoveAt(i);
                            i--;
                            Common.LogFile.LogHit(string.Format("通讯盒({0},{1})已重启成功", commBox.BoxMac, commBox.BoxIP));
                        }
                    }
                }
                // Any IP still listed did not confirm a reboot in time and is named in the error.
                if (listIpAlreadySend.Count > 0)
                {
                    strError = string.Format(Resource1.CommBoxSetParamRebootFail, String.Join(",", listIpAlreadySend));
                    return false;
                }
                Common.LogFile.LogHit(string.Format("通讯盒设置波特率成功!"));
                return true;
            }
            catch (Exception ex)
            {
                strError = string.Format(Resource1.CommBoxSetBaudFail, ex.ToString());
                return false;
            }
        }
    }
}
