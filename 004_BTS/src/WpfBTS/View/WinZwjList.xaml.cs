/*
 * Finds devices on the network over UDP and lets the user change a device's IP settings. Search
 * sends a search request, and each reply comes back through Udp_ClientAppEvent, where com2net
 * decodes it. A reply with command id 0x0100 is stored in dicCom under an "IP_MAC" key and added
 * to TreeNodes in ascending SvrIP32 order. Selecting a node rebuilds Infos from the stored reply.
 * The modify button reads Infos back by position, validates the values and sends a modify packet
 * through the same Udp object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Common;
using Common.Resource;
using Infrastructure.Utils;
using WpfBTS.Models;
using WpfCommon;
using WpfCommon.Models;
using WpfControl.Utils;
using ZwjList;

namespace WpfBTS.View
{
    /// <summary>
    /// WinZwjList.xaml 的交互逻辑
    /// </summary>
    public partial class WinZwjList : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Keyed by "IP_MAC", the same format the reply handler, the selection handler and the
        /// modify button each build. Search clears it.
        /// </summary>
        private readonly Dictionary<string, com2net> dicCom = new Dictionary<string, com2net>();
        /// <summary>
        /// Created in the constructor and disposed in OnClosed.
        /// </summary>
        private Udp udp;

        private ThreadSafeObservableCollection<DeviceTreeNode> _treeNodes = new ThreadSafeObservableCollection<DeviceTreeNode>();

        public ThreadSafeObservableCollection<DeviceTreeNode> TreeNodes
        {
            get { return _treeNodes; }
            set
            {
                // Assigning the same value raises no PropertyChanged.
                if (Equals(TreeNodes, value))
                {
                    return;
                }
                _treeNodes = value;
                OnPropertyChanged(nameof(TreeNodes));
            }
        }

        private DeviceTreeNode _selectedNode;

        public DeviceTreeNode SelectedNode
        {
            get { return _selectedNode; }
            set
            {
                if (Equals(_selectedNode, value))
                {
                    return;
                }
                _selectedNode = value;
                OnPropertyChanged(nameof(SelectedNode));

                // Every node is reset to Normal before the new one is marked, so at most one node
                // in TreeNodes shows Selected.
                foreach (var node in TreeNodes)
                {
                    node.StatusType = DeviceTreeNodeStatusType.Normal;
                }

                if (_selectedNode != null)
                {
                    _selectedNode.StatusType = DeviceTreeNodeStatusType.Selected;
                }

                // Raised after the status updates. The constructor subscribes
                // WinZwjList_SelectedNodeChanged, which rebuilds Infos.
                SelectedNodeChanged?.Invoke(_selectedNode);
            }
        }

        private ThreadSafeObservableCollection<ZwjServerInfoModel> _infos = new ThreadSafeObservableCollection<ZwjServerInfoModel>();

        public ThreadSafeObservableCollection<ZwjServerInfoModel> Infos
        {
            get { return _infos; }
            set
            {
                if (Equals(Infos, value))
                {
                    return;
                }
                _infos = value;
                OnPropertyChanged(nameof(Infos));
            }
        }

        private List<string> _listDHCPType = new List<string>();

        public List<string> ListDHCPType
        {
            get { return _listDHCPType; }
            set
            {
                if (Equals(ListDHCPType, value))
                {
                    return;
                }
                _listDHCPType = value;
                OnPropertyChanged(nameof(ListDHCPType));
            }
        }

        public event Action<DeviceTreeNode> SelectedNodeChanged;
        public WinZwjList()
        {
            InitializeComponent();
            InitCombobox();
            SelectedNodeChanged += WinZwjList_SelectedNodeChanged;
            MouseLeftButtonDown += WinZwjList_MouseLeftButtonDown;

            // The reply handler is attached before Search runs, so replies to the first search are
            // not missed.
            udp = new Udp();
            udp.ClientAppEvent += Udp_ClientAppEvent;
            Search();

            // Bindings read TreeNodes, Infos and ListDHCPType from this window.
            DataContext = this;
        }

        private void InitCombobox()
        {
            try
            {
                // The DHCP row's text is later compared with Resource.Automatic, so these entries
                // must match the strings used when Infos is built.
                ListDHCPType.Clear();
                ListDHCPType.Add(Resource.Manual);
                ListDHCPType.Add(Resource.Automatic);
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        private void WinZwjList_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Committing the grid edit writes pending cell text into Infos before any button reads
            // it. Focus then moves to txtBoxFocus.
            dataGridInfo.CommitEdit();
            Keyboard.ClearFocus();
            txtBoxFocus.Focus();
        }

        private void WinZwjList_SelectedNodeChanged(DeviceTreeNode obj)
        {
            // A null selection leaves the current rows in Infos untouched.
            if (obj == null)
            {
                return;
            }

            Infos.Clear();

            var key = string.Format("{0}_{1}", obj.SvrIP, obj.MacAddr);
            if (dicCom.ContainsKey(key))
            {
                var com = dicCom[key];
                var iIsDHCP = com.GetDHCPSet();
                // Row order is relied on: Button_Click_1 reads index 1 as the device IP, 3 as
                // server IP, 4 as subnet mask, 5 as gateway and 6 as the DHCP choice. Inserting or
                // reordering rows here breaks that method.
                Infos.Add(new ZwjServerInfoModel { Property = Resource.zwjID, Value = com.Dev_ID.ToString(), ReadOnly = true });
                Infos.Add(new ZwjServerInfoModel { Property = Resource.zwjIP, Value = com.GetMidIP(), ReadOnly = false });
                Infos.Add(new ZwjServerInfoModel { Property = Resource.zwjMACAddress, Value = com.GetMac(), ReadOnly = true });
                Infos.Add(new ZwjServerInfoModel { Property = Resource.zwjServerIP, Value = com.GetServerIP(), ReadOnly = false });
                Infos.Add(new ZwjServerInfoModel { Property = Resource.subnetmask, Value = com.GetSubnetmask(), ReadOnly = false });
                Infos.Add(new ZwjServerInfoModel { Property = Resource.defaultGateWay, Value = com.GetGateway(), ReadOnly = false });
                // A DHCP setting of 1 shows as Automatic and any other value as Manual. IsDHCP
                // marks the row that uses the combo box.
                Infos.Add(new ZwjServerInfoModel { Property = Resource.GetIPType, Value = iIsDHCP == 1 ? Resource.Automatic : Resource.Manual, ReadOnly = false, IsDHCP = true });
            }
        }

        void Udp_ClientAppEvent(byte[] msg, string strOppositeIP)
        {
            try
            {
                // Each datagram gets its own com2net, which becomes the stored copy if the device
                // is new.
                var com = new com2net();
                com.DecodeValue(msg);
                if (com.CmdID == 0x0100)
                {
                    // A mismatch is only logged. The IP the device reports is still used in the
                    // key and the node.
                    if (com.GetMidIP() != strOppositeIP)
                    {
                        LogFile.LogErr(string.Format("中位机实际IP为{0}, 返回IP为{1}", strOppositeIP, com.GetMidIP()));
                    }
                    var ip = com.GetMidIP();
                    var mac = com.GetMac();
                    // The key pairs the reported IP with the MAC, matching the node's SvrIP. A
                    // repeated reply from the same device is ignored, and the first decoded reply is kept.
                    var key = string.Format("{0}_{1}", ip, mac);
                    if (!dicCom.ContainsKey(key))
                    {
                        dicCom.Add(key, com);
                        var item = new DeviceTreeNode()
                        {
                            SvrIP = ip,
                            MacAddr = mac,
                            NodeType = DeviceTreeNodeType.Unknown,
                            StatusType = DeviceTreeNodeStatusType.Online
                        };
                        // Locking TreeNodes serializes the search and the insert, so two replies
                        // cannot interleave between finding the position and inserting.
                        lock (TreeNodes)
                        {
                            var bIsExit = false;
                            // The new node goes before the first node with a larger SvrIP32, so
                            // the list stays ascending. Example: with existing values 10 and 30, a
                            // new 20 goes in at index 1. An equal value goes after the existing
                            // one, and a value larger than all of them is appended below.
                            for (var i = 0; i < TreeNodes.Count; i++)
                            {
                                if (TreeNodes[i].SvrIP32 > item.SvrIP32)
                                {
                                    TreeNodes.Insert(i, item);
                                    bIsExit = true;
                                    break;
                                }
                            }
                            if (!bIsExit)
                            {
                                TreeNodes.Add(item);
                            }
                            // Each newly found device selects the first node in the list. While
                            // replies are still arriving, the user's selection can be replaced.
                            if (TreeNodes.Count > 0)
                            {
                                SelectedNode = TreeNodes.FirstOrDefault();
                            }
                        }
                    }
                }
                else
                {
                    // Replies with any other command id are only logged.
                    LogFile.LogDebug(string.Format("IP:{0} cmd:{1}", strOppositeIP, com.CmdID));
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        void Search()
        {
            // Clearing all three collections means a repeat search rebuilds the list only from
            // fresh replies.
            TreeNodes.Clear();
            dicCom.Clear();
            Infos.Clear();
            var data = new List<byte>();
            var c = new com2net();
            c.EncodeSearch(data);
            udp.Send(data.ToArray());
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Search();
        }

        /// <summary>
        /// Applies the edited Infos values to the selected device after the user confirms.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            if (SelectedNode == null)
            {
                MessageBoxEx.ShowError(Resource.NoZwjIPSelected, Resource.error);
                return;
            }

            if (MessageBoxEx.ShowQuestion(Resource.makesureFinish, Resource.ask, this, MessageBoxButton.YesNo) != MessageBoxResult.Yes)
            {
                return;
            }

            var key = string.Format("{0}_{1}", SelectedNode.SvrIP, SelectedNode.MacAddr);
            if (dicCom.ContainsKey(key))
            {
                var com = dicCom[key];
                // Missing rows give an empty string, which then goes through the same validation
                // as user input.
                var strMidIP = Infos.Count > 1 ? Infos[1].Value : string.Empty;
                var strServerIP = Infos.Count > 3 ? Infos[3].Value : string.Empty;
                var strsubNetMask = Infos.Count > 4 ? Infos[4].Value : string.Empty;
                var strGateway = Infos.Count > 5 ? Infos[5].Value : string.Empty;
                // Gives 1 when the DHCP row reads Automatic and 0 otherwise, matching the values
                // read by GetDHCPSet.
                var dhcp = (byte)((Infos.Count > 6 ? Infos[6].Value : string.Empty) == Resource.Automatic ? 1 : 0);
                if (!ValueValidate.IsIP(strMidIP))
                {
                    MessageBoxEx.ShowError(Resource.zwjIP + ":" + Resource.ipFormatErr, Resource.error);
                    return;
                }
                if (!ValueValidate.IsIP(strServerIP))
                {
                    MessageBoxEx.ShowError(Resource.zwjServerIP + ":" + Resource.ipFormatErr, Resource.error);
                    return;
                }
                // The subnet mask must pass both the IP format check and the mask check.
                if (!ValueValidate.IsIP(strsubNetMask) || !ValueValidate.IsSubNetMask(strsubNetMask))
                {
                    MessageBoxEx.ShowError(Resource.subnetmask + ":" + Resource.ipFormatErr, Resource.error);
                    return;
                }
                if (!ValueValidate.IsIP(strGateway))
                {
                    MessageBoxEx.ShowError(Resource.defaultGateWay + ":" + Resource.ipFormatErr, Resource.error);
                    return;
                }
                // These values are compared with the reply stored at search time, not with a fresh
                // read from the device. If nothing differs, no packet is sent.
                if (string.Equals(strMidIP, com.GetMidIP()) && string.Equals(strServerIP, com.GetServerIP()) && string.Equals(strsubNetMask, com.GetSubnetmask())
                    && string.Equals(strGateway, com.GetGateway()) && dhcp == com.GetDHCPSet())
                {
                    MessageBoxEx.ShowError(Resource.zwjIPAndServerIPAndGatewayAndSubnetmaskNoModif, Resource.error);
                    return;
                }
                Set(com, strMidIP, strServerIP, strsubNetMask, strGateway, dhcp);
            }
        }

        /// <summary>
        /// Encodes a modify request from the stored reply and the new values, then sends it. The
        /// message appears right after sending. No reply is awaited here.
        /// </summary>
        void Set(com2net com, string locatIP, string serverIP, string subNetMask, string gateWay, byte dhcp)
        {
            var data = new List<byte>();
            com.EncodeModify(data, locatIP, serverIP, subNetMask, gateWay, dhcp);
            udp.Send(data.ToArray());
            MessageBoxEx.Show(Resource.ModifSentRestartZwj, Resource.tip);
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // Releasing the Udp object after the window closes means no further replies reach the
            // handlers.
            udp.Dispose();
        }
        private void comboboxValue_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            try
            {
                // Finds the device IP row by its property text. Choosing Automatic makes that row
                // read-only, and choosing anything else makes it editable.
                var cb = Infos.Where(item => item.Property == Resource.zwjIP).FirstOrDefault();
                if (cb == null)
                {
                    return;
                }
                var value = sender as System.Windows.Controls.ComboBox;
                if (value == null)
                {
                    return;
                }
                if (value.SelectedItem.ToString().Equals(Resource.Automatic))
                {
                    cb.ReadOnly = true;
                }
                else
                {
                    cb.ReadOnly = false;
                }

            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for the named property so bindings on this window refresh.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
