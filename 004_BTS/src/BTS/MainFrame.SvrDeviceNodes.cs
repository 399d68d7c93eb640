/*
 * Builds and keeps up the server, device-type, device and fixture tree shown in advTree1, and
 * handles several network events that touch it. InitSvr fills the tree with one server node per
 * configured IP, or, in auto-line modes, with a single local server node and its fixtures. AddSvr
 * also creates one Network.Client per IP in _dicClient, and the first client created becomes
 * _currentClient. Devices reported later go through AddDevice, which places each one under a
 * device-type node, a fixture node or the server itself, depending on the start mode and on which
 * auto-line window (_miniCellWnd or _MiniCellPlusWnd) exists. Online and offline events walk the
 * tree by SvrIP to update node state, and the LookFor helpers search the tree or the auto-line
 * configuration to map devices, fixtures and channels to each other.
 */
using AutoLine;
using CommonCtrl;
using Curve;
using DevComponents.DotNetBar;
using NPOI.HSSF.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace BTS
{
    /// <summary>
    /// 主窗口
    /// </summary>
    public partial class MainFrame : NotifyIconForm
    {
        /// <summary>
        /// 服务器接收预约暂停新协议(BTSPLUS)
        /// </summary>
        /// <param name="e"></param>
        private void OnGetReservePausePlus(Network.NetEvent e)
        {
            // Handles a reply that carries the reserve-pause entries of one channel. The entries
            // are shown in a dialog opened in cancel mode, and if the user confirms, the dialog's
            // result is sent back for that single channel. Any exception is logged rather than
            // passed to the caller.
            try
            {
                // The as-cast gives null for a missing payload or a payload of another type, and
                // either case ends the handler without any message.
                BTSPLUS.TRespReserveGet respReserveGet = e.Msg3 as BTSPLUS.TRespReserveGet;
                if (respReserveGet == null)
                {
                    return;
                }
                Network.Client client = e.Client as Network.Client;
                if (client == null)
                {
                    return;
                }
                // The channel is found from the event's device type, device ID and unit ID, plus
                // the channel number in the reply. If the client does not know that channel, no
                // dialog is shown.
                Common.Channel chl = client.LookForChl((Common.DevType.type)e.DevType, (int)e.DevID, (int)e.UnitID, (int)respReserveGet.ChNo);
                if (chl == null)
                {
                    return;
                }
                // SendReservePause takes a list, so the single channel is wrapped in a one-element
                // list.
                List<Common.Channel> listChl = new List<Common.Channel>();
                listChl.Add(chl);

                List<Common.ReservePause.ReservePauseStepOrCycle> listValue = new List<Common.ReservePause.ReservePauseStepOrCycle>();
                // Only entries that have a step reserve become dialog values, and each keeps its
                // cycle and step numbers. Entries without a step reserve are skipped.
                foreach (BTSPLUS.TProtoReserveOne oneReserve in respReserveGet.OneReserveList)
                {
                    if (oneReserve.HasStepReserve)
                    {
                        Common.ReservePause.ReservePauseStepOrCycle stepOrCycle = new Common.ReservePause.ReservePauseStepOrCycle();
                        stepOrCycle.CycleID = (ushort)oneReserve.StepReserve.CycleNo;
                        stepOrCycle.StepID = (ushort)oneReserve.StepReserve.StepNo;
                        listValue.Add(stepOrCycle);
                    }
                }

                // IsCancel and ListValue are set before the dialog opens. The dialog's
                // ReserveValue is what gets sent if the user confirms.
                BTS.RigthMenuView.ReservePauseSpecity reserveWnd = new RigthMenuView.ReservePauseSpecity();
                reserveWnd.IsCancel = true;
                reserveWnd.ListValue = listValue;
                // Sending happens only when the dialog returns OK. It passes an empty remark and
                // the NoReserve action.
                if (reserveWnd.ShowDialog() == DialogResult.OK)
                {
                    //发送预约
                    ChlViewRightMenu.SendReservePause(client, listChl, reserveWnd.ReserveValue, string.Empty, Common.ReservePause.Action.NoReserve);
                }

            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Forwards a special-continue notification to the list view with the client, device type,
        /// device ID, unit ID and Msg2. Nothing happens while the list view window does not exist.
        /// (ulong)e.Msg2 is an unboxing cast, so Msg2 must hold a boxed ulong; any other type
        /// throws, and the exception is caught and logged.
        /// </summary>
        private void OnSpecialContinue(Network.NetEvent e)
        {
            try
            {
                if (_listViewWnd == null)
                {
                    return;
                }
                _listViewWnd.OnSpecialContinue(e.Client as Network.Client, (Common.DevType.type)e.DevType, e.DevID, e.UnitID, (ulong)e.Msg2);


            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }


        private void OnDevInfo(Network.NetEvent e)
        {
            //autolline和mini模式不用备注
            if (Common.SystemSet.IsAutoLineStartMode(_sysConfig.sysSet.StartModee))
            {
                return;
            }

            // The string cast throws if Msg2 holds another type, and this handler has no catch. A
            // null Msg2 gives a null remark, which the blank check below rejects.
            string strRemark = (string)e.Msg2;
            // If the device is not in the tree, the remark is neither shown nor stored.
            NodeEx node = LookForDev(e.SvrIP, (Common.DevType.type)e.DevType, e.DevID);
            if (node != null)
            {
                if (!string.IsNullOrWhiteSpace(strRemark))
                {
                    node.Remark = strRemark;
                    node.Refresh();

                    string strKey = string.Format("{0}_{1}_{2}", e.SvrIP, (Common.DevType.type)e.DevType,
                        e.DevID);
                    _sysConfig.DicDevRemark[strKey] = strRemark;//服务器IP_设备类型_设备ID
                }
            }
        }


        #region 树型结构

        private void InitSvr()
        {
            // Clearing the nodes leaves _dicClient alone, so clients from an earlier call are kept
            // and AddSvr does not create a second client for the same IP.
            advTree1.Nodes.Clear();
            if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.Normal
                || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.Temperature_BTH10
                || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.Temperature_AHHV
                || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.Temperature_BT
                || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.Temperature_INFIC
                || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.Temperature_BT_52)
            {
                for (int i = 0; i < _sysConfig.SvrList.Count; i++)
                {
                    AddSvr(_sysConfig.SvrList[i]);
                }
            }
            else
            {
                NodeEx node = AddSvr("127.0.0.1");
                // _miniCellWnd is checked before _MiniCellPlusWnd, so if both exist only the
                // mini-cell window gets the client and the fixtures.
                if (_miniCellWnd != null)
                {
                    // The window receives _currentClient, which AddSvr has just set if no client
                    // existed before. The local server node is also selected.
                    _miniCellWnd.Client = _currentClient;
                    this.advTree1.SelectedNode = node;

                    //autoline特殊模式，不用创建夹具
                    if (_miniCellWnd.AutoLineConfig.OneZwjSomeFix == false)
                    {
                        // Fixtures are created here only when OneZwjSomeFix is false; otherwise
                        // AddDevice creates them later under each device node. IDs run from 1 to
                        // TotalFixCount, so a count of 4 gives fixtures 1, 2, 3 and 4.
                        for (int i = 0; i < _miniCellWnd.AutoLineConfig.TotalFixCount; i++)
                        {
                            AddFixture(node, i + 1, 1);
                        }
                    }
                }
                else if (_MiniCellPlusWnd != null)
                {
                    _MiniCellPlusWnd.Client = _currentClient;
                    this.advTree1.SelectedNode = node;

                    //autoline特殊模式，不用创建夹具
                    if (AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.OneZwjSomeFix == false)
                    {
                        // In plus mode the IDs run from TotalMinFixID to TotalMaxFixID inclusive.
                        // The loop starts one below the minimum and adds one back, so a minimum of
                        // 5 and a maximum of 8 create fixtures 5, 6, 7 and 8.
                        for (int i = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.TotalMinFixID - 1;
                            i < AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.TotalMaxFixID; i++)
                        {
                            AddFixture(node, i + 1, 1);
                        }
                    }
                }
                _sysConfig.SvrList.Clear();
                _sysConfig.SvrList.Add("127.0.0.1");
            }
        }

        //网络连接添加项目
        private NodeEx AddSvr(string strIP)
        {
            // Creates a server node and, if needed, the client for its IP. Only the first server
            // node in the tree starts expanded, and a remark saved in DicSvrRemark is shown on the
            // node.
            NodeEx node;
            node = new NodeEx();
            node.ExpandVisibility = DevComponents.AdvTree.eNodeExpandVisibility.Visible;
            node.NodeType = NodeEx.type.service;
            node.SvrIP = strIP;
            if (this.advTree1.Nodes.Count == 0)
            {
                node.Expanded = true;
            }
            else
            {
                node.Expanded = false;
            }
            node.imageList = advTree1.ImageList;
            if (_sysConfig.DicSvrRemark.ContainsKey(strIP))
            {
                node.Remark = _sysConfig.DicSvrRemark[strIP];
            }

            node.Refresh();
            advTree1.Nodes.Add(node);
            // With ShowDevType on and no mini-cell window, a CombMap device-type node is created
            // under each new server right away, so it exists before any device is reported.
            if (_sysConfig.sysSet.ShowDevType && _miniCellWnd==null)
            {
                AddDevType(node,Common.DevType.type.DEV_CombMap);
            }
            // There is one client per IP. A repeated IP reuses the client in _dicClient without
            // subscribing OnNetMsg again, and the curve time from settings is applied only to a
            // newly created client.
            if (!_dicClient.ContainsKey(strIP))
            {
                Network.Client client = new Network.Client(strIP, this, Common.Version.ClientVersion.BTSPLUS,true);
                client.OnLineMsg += new Network.NetMsg(OnNetMsg);
                _dicClient[strIP] = client;
                if (_currentClient == null)
                {
                    _currentClient = client;
                }
                client.RtCurveTime = (int)_sysConfig.sysSet.CurveTime;
            }
            return node;
        }

        //服务器添加夹具
        private NodeEx AddFixture(NodeEx nodeSvr, int nFixID, int nFixIDInDev)
        {
            // Builds a fixture node under nodeSvr, which may be a server or a device node, and
            // returns it. It returns null in GridAir mode, and in several modes when the auto line
            // rejects the ID. The remark shown depends on the start mode. nFixIDInDev, the
            // fixture's position within its device, is shown only by the first branch.
            if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.GridAir)
            {
                return null;
            }
            NodeEx node = new NodeEx();
            node.ExpandVisibility = DevComponents.AdvTree.eNodeExpandVisibility.Visible;
            node.NodeType = NodeEx.type.fixture;
            // SvrIP is set to the local address whatever the parent node's IP is.
            node.SvrIP = "127.0.0.1";
            node.FixtureID = nFixID;
            //autoline分散或多通道
            if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.MultiCav48
                || Common.SystemSet.IsQHAutoProject(_sysConfig.sysSet.StartModee)
                || Common.SystemSet.IsL52AutoProject(_sysConfig.sysSet.StartModee)
                || Common.SystemSet.IsC2AutoProject(_sysConfig.sysSet.StartModee))
            {
                node.Remark = nFixIDInDev.ToString();
            }
            else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.Normal_3_PT||
                _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.Normal_3_FT)
            {
                // These mode branches use _miniCellWnd directly, so a mini-cell window must exist
                // while one of these modes is active.
                bool bValid = _miniCellWnd.AutoLinee.IsValid3PTFixID(nFixID);
                if (!bValid)
                {
                    return null;
                }
                // The remark is the ID modulo 6, so fixture 7 shows 1 and fixture 12 shows 0.
                node.Remark = (nFixID % 6).ToString();
            }
            else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.Normal_MTW
                || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.Normal_FTW)
            {
                node.Remark = _miniCellWnd.GetMTWFixIDStr(nFixID);
            }
            else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.Normal_132)
            {
                bool bValid = _miniCellWnd.AutoLinee.IsValidTscFixID(nFixID);
                if (!bValid)
                {
                    return null;
                }
                node.Remark = _miniCellWnd.GetTSC132FixIDStr(nFixID);
            }
            else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.Normal_432)
            {
                bool bValid = _miniCellWnd.AutoLinee.IsValidTscFixID(nFixID);
                if (!bValid)
                {
                    return null;
                }
                node.Remark = _miniCellWnd.GetTSC432FixIDStr(nFixID);
            }
            else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.Normal_FT
                || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.Normal_PT)
            {
                // After validation, the ID is mapped through GetFTWFixID and the remark shows the
                // mapped value. FixtureID on the node was set earlier, so it keeps the original
                // ID.
                bool bValid = _miniCellWnd.AutoLinee.IsValidTscFixID(nFixID);
                if (!bValid)
                {
                    return null;
                }
                //位转柜
                nFixID = _miniCellWnd.AutoLinee.GetFTWFixID(nFixID);
                node.Remark = nFixID.ToString();
                node._laugtype = NodeEx.LaugType.fixture;
            }
            else if (Common.SystemSet.IsWX(_sysConfig.sysSet.StartModee))
            {
                // No remark is set when the mini-cell window or its configuration is missing.
                // Calculation returning -1 marks a fixture that is not displayed, and its remark
                // becomes "enable". An ID found in DicFixMapCellNew shows the mapped text as a
                // location, and any other fixture shows its own ID.
                if (_miniCellWnd != null && _miniCellWnd.AutoLineConfig != null)
                {
                    if (_miniCellWnd.AutoLinee.Calculation(nFixID, 0) == -1)//不显示的夹具
                    {
                        node.Remark = "enable";
                        node._laugtype = NodeEx.LaugType.fixture;
                    }
                    else if (_miniCellWnd.AutoLineConfig.DicFixMapCellNew != null && _miniCellWnd.AutoLineConfig.DicFixMapCellNew.ContainsKey(nFixID)) //新老夹具转换
                    {
                        node.Remark = _miniCellWnd.AutoLineConfig.DicFixMapCellNew[nFixID];
                        node._laugtype = NodeEx.LaugType.location;
                    }
                    else
                    {
                        node.Remark = nFixID.ToString();
                        node._laugtype = NodeEx.LaugType.fixture;
                    }
                }
            }
            else if (Common.SystemSet.IsPlus(_sysConfig.sysSet.StartModee) == true)
            {
                // Plus modes take the displayed name from GetFixNameRename for the fixture ID.
                node.Remark = AutoLineLogistics.Offer.Other.Other.GetFixNameRename(nFixID);
                node._laugtype = NodeEx.LaugType.fixture;
            }
            else
            {
                node.Remark = nFixID.ToString();
                node._laugtype = NodeEx.LaugType.fixture;
            }

            //烤箱
            if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.Oven)
            {
                // Oven mode adds a cavity label made of the resource text, a PLC number and a
                // position, both 1-based. With FixCountEachPlc = 4, fixture 6 gives 5 / 4 + 1 = 2
                // and 5 % 4 + 1 = 2, so the suffix is "2_2".
                node.OvenNum = Common.Resource.Resource.Cavity + ((nFixID - 1) / _miniCellWnd.AutoLineConfig.FixCountEachPlc + 1).ToString()
                    + "_" + ((nFixID - 1) % _miniCellWnd.AutoLineConfig.FixCountEachPlc + 1).ToString();
            }


            // The fixture copies its parent's online state, so a fixture added under an online
            // node shows as online at once.
            node.IsOnline = nodeSvr.IsOnline;

            // Only fixture ID 0 starts collapsed. AddDevice collapses the fixtures it places under
            // a device right after creating them.
            if (nFixID != 0)
            {
                node.Expanded = true;
            }
            else
            {
                node.Expanded = false;
            }
            node.imageList = advTree1.ImageList;

            node.Refresh();
            nodeSvr.Nodes.Add(node);
            return node;
        }

        //查找项目label
        private NodeEx LookForSvr(string strIP)
        {
            // Searches only the top-level nodes and returns the first server node whose IP
            // matches, or null.
            foreach (NodeEx node in advTree1.Nodes)
            {
                if (node.SvrIP == strIP)
                {
                    return node;
                }
            }
            return null;
        }

        /// <summary>
        /// 查找通讯客户端
        /// </summary>
        /// <param name="strIP"></param>
        /// <returns></returns>
        public Network.Client LookForClient(string strIP)
        {
            // Returns the client AddSvr registered for this IP, or null if none was created.
            if (_dicClient.ContainsKey(strIP))
            {
                return _dicClient[strIP];
            }
            return null;
        }

        //网络连接成功
        private void OnSvrOnline(Network.NetEvent e)
        {
            // Marks the matching server node and its direct device-type and fixture children as
            // online. It also starts a version query and re-sends the device selection for the
            // current node if that node is a device on this server.
            Common.LogFile.LogHit(string.Format("服务器{0}上线", e.SvrIP));
            // The version query runs on its own thread so the handler does not wait for it.
            // IsBackground lets the process exit while that thread is still running.
            Thread _thread = new Thread(RunGetSvrVerThread);
            _thread.IsBackground = true;
            _thread.Start(e.SvrIP);
            foreach (NodeEx label in advTree1.Nodes)
            {
                if (label.SvrIP == e.SvrIP)
                {
                    label.IsOnline = true;
                    label.Refresh();
                    foreach (NodeEx devType in label.Nodes)
                    {
                        if (devType.NodeType == NodeEx.type.deviceType ||
                            devType.NodeType == NodeEx.type.fixture)
                        {
                            devType.IsOnline = true;
                            devType.Refresh();
                        }
                    }
                }
            }

            // Re-selection needs the current node to be a device of this server that has a client.
            // For a CombMap device, its map entries are grouped by RealDevID and one selection is
            // sent per real device using RealDevType. Entries on real devices 2, 2 and 5 therefore
            // send two requests, one for 2 and one for 5. Other devices send one selection with
            // their own type and ID.
            if (_currNode != null)
            {
                if (_currNode.NodeType == NodeEx.type.device && _currNode.SvrIP == e.SvrIP)
                {
                    if (_dicClient.ContainsKey(_currNode.SvrIP))
                    {
                        if (_currNode.DeviceType == Common.DevType.type.DEV_CombMap)
                        {
                            List<BTSCS.CombMap> listCombMap = _dicClient[_currNode.SvrIP].LookForCombMap(_currNode.DevID);
                            var distinct = from table in listCombMap group table by table.RealDevID into newTable select newTable;
                            foreach (var variable in distinct)
                            {
                                _dicClient[_currNode.SvrIP].SendSelectDev(_currNode.RealDevType, variable.Key);
                            }
                        }
                        else
                        {
                            _dicClient[_currNode.SvrIP].SendSelectDev(_currNode.DeviceType, _currNode.DevID);
                        }
                    }
                }
            }

        }

        void RunGetSvrVerThread(object objSvrIP)
        {
            try
            {
                // Runs on the thread started by OnSvrOnline and expects the server IP as a string.
                // Any exception, including a failed cast, is logged with the method name in front.
                string strSvrIP = (string)objSvrIP;
                int nVer = Common.MySql.GetSvrVersion(strSvrIP, true);
                string strVer = Common.MySql.GetSvrVersionStr(strSvrIP, true);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("RunGetSvrVerThread " + ex.ToString());
            }
        }

        //网络连接失败
        private void OnSvrOffline(Network.NetEvent e)
        {
            // Marks the matching server node and the two levels below it as offline. The offline
            // message is logged only when the server node was online, so repeated offline events
            // log once, but the children are updated on every event.
            foreach (NodeEx label in advTree1.Nodes)
            {
                if (label.SvrIP == e.SvrIP)
                {
                    if (label.IsOnline)
                    {
                        Common.LogFile.LogHit(string.Format("服务器{0}离线", e.SvrIP));
                        label.IsOnline = false;
                        label.Refresh();
                    }
                    foreach (NodeEx devType in label.Nodes)
                    {
                        devType.IsOnline = false;
                        devType.Refresh();
                        foreach (NodeEx node in devType.Nodes)
                        {
                            node.IsOnline = false;
                            node.Refresh();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds the device-type node of the given type among the server's direct children. It
        /// returns null when the server or the type node is missing.
        /// </summary>
        private NodeEx LookForDevType(string strIP, Common.DevType.type devType)
        {
            NodeEx label = LookForSvr(strIP);
            if (label == null)
            {
                return null;
            }
            foreach (NodeEx node in label.Nodes)
            {
                if (node.NodeType == NodeEx.type.deviceType &&
                    node.DeviceType == devType)
                {
                    return node;
                }
            }
            return null;
        }

        //查找设备
        private NodeEx LookForDev(string strIP, Common.DevType.type devType, UInt16 sDevID)
        {
            // Searches devices inside device-type and fixture nodes, and devices placed directly
            // under the server. It returns the first node matching both type and ID, or null.
            NodeEx label = LookForSvr(strIP);
            if (label == null)
            {
                return null;
            }
            foreach (NodeEx node in label.Nodes)
            {
                if (node.NodeType == NodeEx.type.deviceType ||
                    node.NodeType == NodeEx.type.fixture)
                {
                    foreach (NodeEx dev in node.Nodes)
                    {
                        if (dev.NodeType == NodeEx.type.device
                            && dev.DeviceType == devType && dev.DevID == sDevID)
                        {
                            return dev;
                        }
                    }
                }
                else
                {
                    if (node.NodeType == NodeEx.type.device && node.DeviceType == devType && node.DevID == sDevID)
                    {
                        return node;
                    }
                }
            }
            return null;
        }

        private NodeEx LookForAbnDev(string strIP, Common.DevType.type devType,
            UInt16 sDevID, uint nSocketID, bool bAdd)//添加设备标识uint nSocketID
        {
            // Finds an abnormal-device node directly under the server or inside a device-type
            // node. With bAdd false, type, ID and socket ID must all match. With bAdd true, an
            // online node must still match the socket ID, but an offline node matches on type and
            // ID alone, so a device reported on a new socket finds its offline node.
            NodeEx label = LookForSvr(strIP);
            if (label == null)
            {
                return null;
            }
            foreach (NodeEx node in label.Nodes)
            {
                if (node.NodeType == NodeEx.type.deviceType)
                {
                    foreach (NodeEx dev in node.Nodes)
                    {
                        if (dev.NodeType == NodeEx.type.AbnormalDev)
                        {
                            if (bAdd)
                            {
                                if (dev.IsOnline)
                                {
                                    if (dev.DeviceType == devType &&
                                    dev.DevID == sDevID && dev.SocketID == nSocketID)
                                    {
                                        return dev;
                                    }
                                }
                                else
                                {
                                    if (dev.DeviceType == devType &&
                                    dev.DevID == sDevID)
                                    {
                                        return dev;
                                    }
                                }
                            }
                            else
                            {
                                if (dev.DeviceType == devType &&
                                    dev.DevID == sDevID && dev.SocketID == nSocketID)
                                {
                                    return dev;
                                }
                            }
                        }
                    }
                }
                else if (node.NodeType == NodeEx.type.AbnormalDev)
                {
                    if (bAdd)
                    {
                        if (node.IsOnline)
                        {
                            if (node.DeviceType == devType &&
                                node.DevID == sDevID && node.SocketID == nSocketID)
                            {
                                return node;
                            }
                        }
                        else
                        {
                            if (node.DeviceType == devType &&
                                node.DevID == sDevID)
                            {
                                return node;
                            }
                        }
                    }
                    else
                    {
                        if (node.DeviceType == devType &&
                            node.DevID == sDevID && node.SocketID == nSocketID)
                        {
                            return node;
                        }

                    }
                }
                
            }
            return null;
        }

        //添加设备
        private NodeEx AddDevice(string strIP, Common.DevType.type devType, UInt16 sDevID)
        {
            // Creates a device node, places it according to the active window and start mode, and
            // returns it. It returns null when HideRealDevID hides non-CombMap devices or when no
            // server node exists for the IP. Each call adds a new node even if the same device is
            // already in the tree.
            if (_sysConfig.sysSet.HideRealDevID && devType != Common.DevType.type.DEV_CombMap)
            {
                return null;
            }
            NodeEx label = LookForSvr(strIP);
            if (label == null)
            {
                return null;
            }
            NodeEx node;
            node = new NodeEx();
            node = new NodeEx();
            node.ExpandVisibility = DevComponents.AdvTree.eNodeExpandVisibility.Visible;
            node.NodeType = NodeEx.type.device;
            node.SvrIP = strIP;
            node.DeviceType = devType;
            node.DevID = sDevID;
            node.Expanded = false;
            node.imageList = advTree1.ImageList;
            // A device node starts with expansion off. Only the OneZwjSomeFix branches turn it on,
            // and only when fixtures were added under the device.
            node.AllowExpand = false;
            // The remark depends on the mode. Normal_432 shows a resource string followed by the
            // ID in brackets. The resource modes show the name from GetResource_AB_DevIdToDevID
            // when that call succeeds. IsLY3PtProj modes show the DictDevResource entry followed
            // by the ID.
            if (_miniCellWnd != null)//mini
            {
                if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.Normal_432)
                {
                    node.Remark = _miniCellWnd.GetTSC432DevIDStr(sDevID) + "(" + sDevID.ToString() + ")";
                }
                else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.MultiCav48
                    || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.GridAir
                    || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.Normal_232
                    || Common.SystemSet.IsQHAutoProject(_sysConfig.sysSet.StartModee)
                    || Common.SystemSet.StartMode.Normal_L52 == _sysConfig.sysSet.StartModee
                    || Common.SystemSet.StartMode.QHCombAir == _sysConfig.sysSet.StartModee
                    || Common.SystemSet.IsL52AutoProject(_sysConfig.sysSet.StartModee)
                    || Common.SystemSet.IsC2AutoProject(_sysConfig.sysSet.StartModee))
                {
                    if (_miniCellWnd.AutoLinee != null)
                    {
                        string strResName = string.Empty;
                        if (_miniCellWnd.AutoLinee.GetResource_AB_DevIdToDevID((int)sDevID, ref strResName))
                        {
                            node.Remark = strResName;
                        }
                    }
                }
                else if (Common.SystemSet.IsLY3PtProj(_sysConfig.sysSet.StartModee))
                {
                    if (_miniCellWnd.AutoLineConfig.DictDevResource != null &&
                        _miniCellWnd.AutoLineConfig.DictDevResource.ContainsKey((int)sDevID))
                    {
                        node.Remark = _miniCellWnd.AutoLineConfig.DictDevResource[(int)sDevID] + "(" +
                            sDevID.ToString() + ")";
                    }
                }
                // With OneZwjSomeFix, each device owns FixCountEachDev consecutive fixtures as
                // child nodes. The loop stops at once for a device ID below StartDevID, and stops
                // early once an ID passes TotalFixCount.
                if (_miniCellWnd.AutoLineConfig.OneZwjSomeFix == true)//autoline一个柜对应多个夹具
                {
                    int n1 = _miniCellWnd.AutoLineConfig.FixCountEachDev;
                    for (int i = 0; i < n1; i++)//柜对应多个夹具
                    {
                        if (sDevID < _miniCellWnd.AutoLineConfig.StartDevID)
                        {
                            break;
                        }
                        // The fixture ID is the device's block plus the position: with 4 fixtures
                        // per device, device 3 gets (3 - 1) * 4 + 1 = 9 up to 12.
                        int n2 = (sDevID - 1) * _miniCellWnd.AutoLineConfig.FixCountEachDev + i + 1;
                        if (n2 > _miniCellWnd.AutoLineConfig.TotalFixCount)
                        {
                            break;
                        }
                        NodeEx fix = AddFixture(node, n2, i + 1);
                        if (fix != null)
                        {
                            fix.DevID = node.DevID;
                            fix.Expanded = false;
                            fix.AllowExpand = false;
                            fix.Refresh();
                        }
                    }
                    // The device becomes expandable and is sorted only when at least one fixture
                    // was created. It is added to the server in either case, so a device with no
                    // fixtures still appears.
                    if (node.Nodes.Count > 0)
                    {
                        node.AllowExpand = true;
                        node.Expanded = true;
                        SortDevTree(node);
                    }
                    label.Nodes.Add(node);
                }
                else//一个夹具对应一个柜=以前的
                {
                    // Otherwise the device hangs under its fixture. An existing server-level
                    // fixture with the ID from GetFixIDByDev is reused, and a missing one is
                    // created under the server.
                    NodeEx fix = LookForFixByDev(strIP, devType, sDevID);
                    if (fix == null)
                    {
                        int fixID = GetFixIDByDev(devType, sDevID);
                        fix = AddFixture(label, fixID, 1);
                        if (fix != null)
                        {
                            SortDevTree(fix);
                        }
                    }
                    // When AddFixture returns null, the device goes directly under the server.
                    // Fixture creation is refused in GridAir mode and for IDs the auto line
                    // rejects.
                    if (fix != null)
                    {
                        fix.Nodes.Add(node);
                    }
                    else
                    {
                        label.Nodes.Add(node);
                    }
                }
            }
            else if (_MiniCellPlusWnd != null)
            {
                // Plus mode names the device with GetDevNameRename. With OneZwjSomeFix, one
                // fixture is created for each listFixDeviceMapping entry of this device, using the
                // entry's FixID and its ExtensionName as the position, so the configuration sets
                // how many fixtures a device gets.
                node.Remark = AutoLineLogistics.Offer.Other.Other.GetDevNameRename((int)sDevID);
                if (AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.OneZwjSomeFix == true)
                {
                    foreach (var va in AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping
                        .Where(f => (f.DevID == sDevID)))
                    {
                        NodeEx fix = AddFixture(node, va.FixID, va.ExtensionName);
                        if (fix != null)
                        {
                            fix.DevID = node.DevID;
                            fix.Expanded = false;
                            fix.AllowExpand = false;
                            fix.Refresh();
                        }
                    }
                    if (node.Nodes.Count > 0)
                    {
                        node.AllowExpand = true;
                        node.Expanded = true;
                        SortDevTree(node);
                    }
                    label.Nodes.Add(node);
                }
                else
                {
                    // Uses the same fixture placement as the mini-cell branch: reuse the device's
                    // fixture, create it under the server if absent, or fall back to the server
                    // when creation is refused.
                    NodeEx fix = LookForFixByDev(strIP, devType, sDevID);
                    if (fix == null)
                    {
                        int fixID = GetFixIDByDev(devType, sDevID);
                        fix = AddFixture(label, fixID, 1);
                        if (fix != null)
                        {
                            SortDevTree(fix);
                        }
                    }
                    if (fix != null)
                    {
                        fix.Nodes.Add(node);
                    }
                    else
                    {
                        label.Nodes.Add(node);
                    }
                }
            }
            else
            {
                //普通模式
                string strKey = string.Format("{0}_{1}_{2}", strIP, devType, sDevID);
                // In normal mode, a remark stored by OnDevInfo under the same key format is
                // restored, except in auto-line start modes. With ShowDevType the device goes
                // under its type node, which is created if needed; otherwise it goes directly
                // under the server.
                if (!Common.SystemSet.IsAutoLineStartMode(_sysConfig.sysSet.StartModee)
                    && _sysConfig.DicDevRemark.ContainsKey(strKey))
                {
                    node.Remark = _sysConfig.DicDevRemark[strKey];
                }
                if (_sysConfig.sysSet.ShowDevType)
                {
                    NodeEx nodeDevType = AddDevType(label, devType);
                    nodeDevType.Nodes.Add(node);

                }
                else
                {
                    label.Nodes.Add(node);
                }
            }
            // In the TSC start modes, each new device node, whichever branch placed it, records
            // the computer name from GetTSCComName.
            if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.TSC_132
                || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.TSC_232
                || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.TSC_PT
                || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.TSC_L52
                )
            {
                node.ComputerName = Common.ComputerName.GetTSCComName();
            }
            // Refresh runs last, so the node displays the remark and computer name set above.
            node.Refresh();
            return node;
        }

        //添加设备类型
        private NodeEx AddDevType(NodeEx nodeSvr, Common.DevType.type devType)
        {
            // Returns the first child of nodeSvr whose DeviceType matches, or creates a new
            // device-type node. A new node copies the server's IP and online state and starts
            // expanded. A CombMap node also gets the CombMap context menu.
            NodeEx devTypeNode = null;
            foreach (NodeEx node in nodeSvr.Nodes)
            {
                if (node.DeviceType == devType)
                {
                    devTypeNode = node;
                    break;
                }
            }
            if (devTypeNode == null)
            {
                devTypeNode = new NodeEx();
                devTypeNode.ExpandVisibility = DevComponents.AdvTree.eNodeExpandVisibility.Visible;
                devTypeNode.NodeType = NodeEx.type.deviceType;
                devTypeNode.SvrIP = nodeSvr.SvrIP;
                devTypeNode.DeviceType = devType;
                devTypeNode.Expanded = true;
                devTypeNode.imageList = advTree1.ImageList;
                devTypeNode.IsOnline = nodeSvr.IsOnline;
                devTypeNode.Refresh();
                nodeSvr.Nodes.Add(devTypeNode);
                if (devType == Common.DevType.type.DEV_CombMap)
                {
                    devTypeNode.ContextMenu = contextMenuStripCombMap;
                }
                // The new type node is sorted only after it has been added under the server.
                SortDevTree(devTypeNode);
            }
            return devTypeNode;
        }

        //查找夹具
        private NodeEx LookForFix(string strIP, int nFixID)
        {
            // Starts the recursive fixture search at the server node for strIP.
            NodeEx label = LookForSvr(strIP);
            return LookForFix(label, nFixID);
        }

        //递归查找夹具
        private NodeEx LookForFix(NodeEx nodeParent, int nFixID)
        {
            // Depth-first search. Non-fixture nodes are searched recursively, while fixture nodes
            // are compared by FixtureID and not searched further. The first match in tree order is
            // returned, or null.
            foreach (NodeEx node in nodeParent.Nodes)
            {
                if (node.NodeType != NodeEx.type.fixture)
                {
                    NodeEx fix = LookForFix(node, nFixID);
                    if (fix != null)
                    {
                        return fix;
                    }
                }
                else
                {
                    if (node.FixtureID == nFixID)
                    {
                        return node;
                    }
                }
            }

            return null;
        }

        //查找设备对应的夹具
        private NodeEx LookForFixByDev(string strIP, Common.DevType.type devType,
            UInt16 sDevID)
        {
            // Unlike LookForFix, this checks only the server's direct children, which is where
            // AddDevice puts fixtures in the one-fixture-per-device layout.
            NodeEx label = LookForSvr(strIP);
            int nFixID = GetFixIDByDev(devType, sDevID);
            foreach (NodeEx node in label.Nodes)
            {
                if (node.NodeType == NodeEx.type.fixture)
                {
                    if (node.FixtureID == nFixID)
                    {
                        return node;
                    }
                }
            }
            return null;

        }

        //查找夹具对应的设备列表
        private List<NodeEx> LookForDevByFix(string strIP, int nFixID)
        {
            // Returns the children of the first server-level fixture with the given ID, or an
            // empty list. The list is newly built, so changing it does not change the tree.
            List<NodeEx> listNode = new List<NodeEx>();
            NodeEx label = LookForSvr(strIP);
            foreach (NodeEx node in label.Nodes)
            {
                if (node.NodeType == NodeEx.type.fixture)
                {
                    if (node.FixtureID == nFixID)
                    {
                        foreach (NodeEx node2 in node.Nodes)
                        {
                            listNode.Add(node2);
                        }
                        break;
                    }
                }
            }
            return listNode;

        }

        /// <summary>
        /// 查找夹具状态
        /// </summary>
        /// <param name="chl"></param>
        /// <returns></returns>
        public Common.AutoLinePlusConfig.FixStatusPlus LookForFixStatus_Plus(Common.Channel chl)
        {
            // Maps a channel to its fixture status in the plus configuration. It returns null
            // without a plus window or when the channel's device has no mapping, and only the
            // first mapping entry for the device is used.
            if (_MiniCellPlusWnd == null)
            {
                return null;
            }
            IEnumerable<Common.AutoLinePlusConfig.ConfigInterface.FixDeviceMapping> fixDeviceMapping = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Where(f => f.DevID == chl.DevID);
            if (fixDeviceMapping.Count() < 1)
            {
                return null;
            }
            if (AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.OneZwjSomeFix == true)
            {
                var fixConfig = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.ListFixtureConfig.Where(f => (f.UnitID == chl.UnitID && f.ChlID == chl.ChlID));
                if (fixConfig.Count() < 1)
                {
                    return null;
                }
                // Both FixIDs are 1-based, so the zero-based index is their sum minus 2. A device
                // base of 5 and a channel fixture of 3 give 5 + 3 - 2 = 6, the seventh entry. A
                // negative result returns null.
                int n1 = fixDeviceMapping.ToList()[0].FixID + fixConfig.ToList()[0].FixID - 2;
                if (n1 < 0)
                {
                    return null;
                }
                return AutoLineLogistics.Static.ConfigVariable.Instance.ListFixStatusPlus[n1];
            }
            else
            {
                // Without OneZwjSomeFix, the index is the device's mapped FixID minus one, so
                // FixID 4 reads entry 3.
                int nn = fixDeviceMapping.ToList()[0].FixID - 1;
                return AutoLineLogistics.Static.ConfigVariable.Instance.ListFixStatusPlus[nn];
            }
        }

        /// <summary>
        /// 查找夹具状态
        /// </summary>
        /// <param name="chl"></param>
        /// <returns></returns>
        public FixtureStatus LookForFixStatus(Common.Channel chl)
        {
            // Looks up the fixture status for a channel in the mini-cell window. It returns null
            // without the window, when the channel's device type differs from the window's, or
            // when the device ID exceeds TotalDevCount.
            if (_miniCellWnd == null)
            {
                return null;
            }

            if (_miniCellWnd.DeviceType != chl.DevType)
            {
                return null;
            }
            if ((int)(chl.DevID) > _miniCellWnd.AutoLineConfig.TotalDevCount)
            {
                return null;
            }
            int n1 = 0;
            if (_miniCellWnd.AutoLineConfig.OneZwjSomeFix == true)
            {
                FixtureConfig config = null;
                foreach (FixtureConfig fig in _miniCellWnd.AutoLineConfig.ListFixtureConfig)
                {
                    if (fig.UnitID == chl.UnitID && fig.ChlID == chl.ChlID)
                    {
                        config = fig;
                        break;
                    }
                }
                if (config == null)
                {
                    return null;
                }
                // The index is (DevID - 1) * FixCountEachDev + FixID - 1, using the first fixture
                // config whose unit and channel match. With 4 fixtures per device, device 2 and
                // config FixID 3 give 4 + 2 = 6. An index past the end of ListFixStatus gives
                // null.
                n1 = (chl.DevID - 1) * _miniCellWnd.AutoLineConfig.FixCountEachDev;
                n1 += config.FixID - 1;
                if (n1 < _miniCellWnd.ListFixStatus.Count)
                {
                    return _miniCellWnd.ListFixStatus[n1];
                }
            }
            else
            {
                // In Normal_FW mode, the first fixture config for the device sets the index to its
                // FixID minus one. When no config matches, the general GetFixID lookup below is
                // used instead.
                if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.Normal_FW)
                {
                    IEnumerable<FixtureConfig> config = _miniCellWnd.AutoLineConfig.ListFixtureConfig.Where(f => (f.DevID == chl.DevID));
                    if (config.Count() > 0)
                    {
                        n1 = config.ToList()[0].FixID - 1;

                        return _miniCellWnd.ListFixStatus[n1];
                    }
                }
                // GetFixID's result is used directly as a zero-based index, and values at or
                // beyond the list's count give null.
                n1 = _miniCellWnd.AutoLineConfig.GetFixID(chl.DevID);
                if (n1 < _miniCellWnd.ListFixStatus.Count)
                {
                    return _miniCellWnd.ListFixStatus[n1];
                }
            }

            return null;
        }
       

        #endregion
    }
}
