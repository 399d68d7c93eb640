/*
 * Keeps the main window's device tree and channel view in step with network events. Device-status,
 * abnormal-device and channel-map events each find or create a NodeEx under its server node in
 * advTree1. They then update its online state, channel list or identity fields and re-sort its
 * siblings. Channel-map, parallel and temp-box events rebuild the view only when they concern
 * _currentClient and the selected _currNode, and UpdateChlView passes the channel list to
 * whichever panel _currView is. Fixture nodes get their channels from GetFixChl, which maps a
 * fixture to device, unit and channel IDs through _miniCellWnd's AutoLineConfig or the ConfigPlus
 * singleton, and _miniCellWnd is checked first whenever both exist.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using BTS.MiniCell352;

using Common;
using DevComponents.AdvTree;
using Network;

using Version = System.Version;

using DevComponents.Editors;
using DevComponents.DotNetBar;


using System.Collections;
using static Common.SysSet;


#endregion

namespace BTS
{
    public partial class MainFrame : CommonCtrl.NotifyIconForm
    {
        #region Private Methods

        /// <summary>
        /// 通过服务器IP、通道类型、通道ID获取相应的线体配置分区号
        /// </summary>
        private int GetFixIDByDev(DevType.type devType, ushort sDevID)
        {
            // 0 is the result meaning no fixture partition. It is returned when no auto-line
            // window is open, when the device type differs from the active window's, or when no
            // lookup matches.
            if (_miniCellWnd != null)
            {
                if (devType == _miniCellWnd.DeviceType)
                {
                    // Under OneZwjSomeFix one device spans FixCountEachDev consecutive fixtures
                    // (see UpdateDevTreeChl), so no single fixture ID exists and 0 is returned.
                    if (_miniCellWnd.AutoLineConfig.OneZwjSomeFix)
                        return 0;
                    // In whole-fixture mode the ID comes from the first ListFixtureConfig entry
                    // with this DevID. Later duplicates are ignored, and no match gives 0.
                    if (Common.SystemSet.IsAutoLineChlConfigWholeFixture(_sysConfig.sysSet.StartModee))
                    {
                        var c = from f in _miniCellWnd.AutoLineConfig.ListFixtureConfig where f.DevID == sDevID select f;
                        if (c.Count() < 1) return 0;
                        return c.ToList()[0].FixID;
                    }
                    // GetFixID's result is shifted up by one, so a result of 2 gives fixture 3. A
                    // value above TotalFixCount is reported as 0.
                    int nFixID = _miniCellWnd.AutoLineConfig.GetFixID(sDevID) + 1;
                    if (nFixID > _miniCellWnd.AutoLineConfig.TotalFixCount)
                        return 0;
                    return nFixID;
                }
            }
            else if (_MiniCellPlusWnd != null)
            {
                if (devType == _MiniCellPlusWnd.DeviceType)
                {
                    // The Plus configuration uses the first listFixDeviceMapping entry for the
                    // device instead of arithmetic. No entry gives 0.
                    if (AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.OneZwjSomeFix)
                        return 0;
                    var c = from f in AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping where f.DevID == sDevID select f;
                    if (c.Count() < 1) return 0;
                    return c.ToList()[0].FixID;
                }
            }
            return 0;
        }

        /// <summary>
        /// 处理硬件设备异常状态变更消息
        /// </summary>
        private void OnAbnormalDevStatus(NetEvent e)
        {
            // Only TAbnormalDevStatus payloads are handled. Any other Msg1 ends the method.
            BTSPLUS.TAbnormalDevStatus msg = e.Msg1 as BTSPLUS.TAbnormalDevStatus;
            if (msg == null) return;
            NodeEx abNd = null;
            // Status 0x01 takes the online branch, and it also passes true to LookForAbnDev. Every
            // other status value takes the offline branch.
            if (msg.Status == 0x01)
            {
                abNd = LookForAbnDev(e.SvrIP, (DevType.type)msg.DevType, (byte)msg.DevID, msg.Socket, true);
                // A node that already exists keeps its place in the tree. Only its state, abnormal
                // type, socket, IP and GUID are overwritten.
                if (abNd != null)
                {
                    abNd.IsOnline = true;
                    abNd.AbnormalTypee = (NodeEx.AbnormalType)msg.AbnormalType;
                    abNd.SocketID = msg.Socket;
                    abNd.DevIP = msg.DevIP;
                    abNd.DevGuid = msg.DevGuid;
                    abNd.Refresh();
                }
            }
            else
            {
                abNd = LookForAbnDev(e.SvrIP, (DevType.type)msg.DevType, (byte)msg.DevID, msg.Socket, false);
                if (abNd != null)
                {
                    abNd.IsOnline = false;
                    abNd.AbnormalTypee = (NodeEx.AbnormalType)msg.AbnormalType;
                    abNd.SocketID = msg.Socket;
                    abNd.DevIP = msg.DevIP;
                    abNd.DevGuid = msg.DevGuid;
                    abNd.Refresh();
                }
            }
            // Without a server node nothing can be attached, so the method returns before any
            // re-sort, even after an existing node was updated.
            NodeEx svrNd = LookForSvr(e.SvrIP);
            if (svrNd == null)
                return;
            if (abNd == null)
            {
                // No node matched, so a leaf is created that cannot expand, carrying the same
                // fields the branches above set.
                abNd = new NodeEx();
                abNd.ExpandVisibility = eNodeExpandVisibility.Hidden;
                abNd.NodeType = NodeEx.type.AbnormalDev;
                abNd.SvrIP = e.SvrIP;
                abNd.DeviceType = (DevType.type)msg.DevType;
                abNd.DevID = (ushort)msg.DevID;
                abNd.Expanded = false;
                abNd.imageList = this.advTree1.ImageList;
                abNd.AllowExpand = false;
                abNd.IsOnline = (msg.Status == 0x01);
                abNd.AbnormalTypee = (NodeEx.AbnormalType)msg.AbnormalType;
                abNd.SocketID = msg.Socket;
                abNd.DevIP = msg.DevIP;
                abNd.DevGuid = msg.DevGuid;
                abNd.Refresh();

                // With ShowDevType the leaf goes under the device-type group node returned by
                // AddDevType. Otherwise it sits directly under the server node.
                if (_sysConfig.sysSet.ShowDevType)  // 增加节点分类层级
                {
                    NodeEx ndType = AddDevType(svrNd, abNd.DeviceType);
                    ndType.Nodes.Add(abNd);
                }
                else  // 不增加节点分类层级
                    svrNd.Nodes.Add(abNd);
            }
            // Only the server node's direct children are sorted here. A leaf placed under a type
            // group is not re-sorted within that group by this call.
            if (svrNd != null)
                svrNd.Nodes.Sort(0, svrNd.Nodes.Count, NodeExComparer.Default);
        }

        /// <summary>
        /// 测试机状态变更时响应修改节点显示状态。
        /// </summary>
        private void OnUpdateDevStatus(NetEvent e)
        {
            // Events whose DevType is 0xFF are dropped in auto-line start modes, except RIO母箱体显示,
            // 设备状态监控 and 设备状态监控PLUS.
            if (e.DevType == 0xFF && Common.SystemSet.IsAutoLineStartMode(_sysConfig.sysSet.StartModee) &&
                _sysConfig.sysSet.StartModee != Common.SystemSet.StartMode.RIO母箱体显示 && _sysConfig.sysSet.StartModee != Common.SystemSet.StartMode.设备状态监控 &&
                _sysConfig.sysSet.StartModee != Common.SystemSet.StartMode.设备状态监控PLUS)
                return;
            // A device node that is not yet in the tree is created by AddDevice, so status events
            // also fill the tree. The second null check covers AddDevice returning nothing.
            NodeEx nd = LookForDev(e.SvrIP, (DevType.type)e.DevType, (byte)e.DevID);
            if (nd == null)
            {
                // 当前节点不存在则添加
                nd = AddDevice(e.SvrIP, (DevType.type)e.DevType, (byte)e.DevID);
            }
            if (nd == null)
                return;
            // Msg1 carries the online flag as a boxed bool. Unboxing throws InvalidCastException
            // if anything else arrives.
            nd.IsOnline = (bool)e.Msg1;

            // For a node typed 0xFF, the actual device type arrives in Msg2 as a byte and is kept
            // in RealDevType.
            if ((int)nd.DeviceType == 0xFF)
            {
                nd.RealDevType = (DevType.type)(byte)e.Msg2;
            }
            // 同步更新下级节点的状态
            foreach (NodeEx nd1 in nd.Nodes)
            {
                // Child nodes copy the parent's online state, so after each status change they
                // match the device they belong to.
                nd1.IsOnline = nd.IsOnline;
                nd1.Refresh();
            }

            // 更新当前节点的状态
            nd.Refresh();
            SortDevTree(nd);
            NodeEx ndSelect = this.advTree1.SelectedNode as NodeEx;
            // When nothing is selected, the first device reported online becomes the selection.
            if (nd.IsOnline && ndSelect == null)  // 没有选中的节点则选中第一个设备节点
                this.advTree1.SelectedNode = nd;
            // If this node is the current selection, the selection is sent to the current client
            // again after the status change.
            if (nd.IsSelected)
                _currentClient.SendSelectDev(nd.DeviceType, (ushort)nd.DevID);
            // Version checking runs only while the UpdateConfig singleton is enabled.
            if (Common.SysSet.UpdateConfig.Instance.IsEnabled)
                CheckDevVersion(nd);
        }

        /// <summary>
        /// Comb-map nodes are looked up as DevType.UnDefine by DevID alone. If none is found,
        /// nothing is removed.
        /// </summary>
        private void OnDelCombMap(NetEvent e)
        {
            NodeEx nd = LookForDev(e.SvrIP, DevType.type.UnDefine, (byte)e.DevID);
            if (nd != null)
                RemoveAdvTreeNode(nd);
        }

        /// <summary>
        /// Re-sorts the node among its siblings with NodeExComparer. A node whose parent is not a
        /// NodeEx, such as a top-level node, is left as it is.
        /// </summary>
        private void SortDevTree(NodeEx node)
        {
            NodeEx parent = node.Parent as NodeEx;
            if (parent == null)
                return;
            parent.Nodes.Sort(0, parent.Nodes.Count, NodeExComparer.Default);
        }

        /// <summary>
        /// Acts only for the device node selected on the current server. Events for other servers,
        /// devices or node kinds are ignored.
        /// </summary>
        private void OnGetChlInfo(NetEvent e)
        {
            if (_currentClient == null || e.SvrIP != _currentClient.SvrIP)
                return;
            if (_currNode == null || _currNode.NodeType != NodeEx.type.device)
                return;
            if (e.DevType != (byte)_currNode.DeviceType || e.DevID != (int)_currNode.DevID)
                return;
            BTS.ChlView.PanelChlView pnGrid = _currView as BTS.ChlView.PanelChlView;
            // The grid gets the MiniCell auto-line configuration before Invalidate repaints every
            // channel cell. When no grid panel is active, nothing is repainted.
            if (pnGrid != null && _miniCellWnd != null && _miniCellWnd.AutoLineConfig != null)
                pnGrid.AutoLineConfig = _miniCellWnd.AutoLineConfig;
            if (pnGrid == null)
                return;
            pnGrid.Invalidate();       // 刷新界面上的所有通道
        }

        /// <summary>
        /// The order is: tree channel lists first, then the visible view, then, for types at or
        /// above POWER_CUP, the node's IP, GUID and software version copied from the client's
        /// Device.
        /// </summary>
        private void OnUpdateChlMap(NetEvent e)
        {
            UpdateDevTreeChl(e);
            UpdateCurrNodeMap(e);
            // Only a Client instance is queried. Other client objects skip the identity update.
            if (e.Client is Client && e.DevType >= (byte)DevType.type.POWER_CUP)
            {
                var dev = ((Client)e.Client).LookForDev((DevType.type)e.DevType, e.DevID);
                var curNode = LookForDev(e.SvrIP, (DevType.type)e.DevType, e.DevID);
                if (dev != null && curNode != null)
                {
                    curNode.DevIP = dev.IP;
                    curNode.DevGuid = dev.ZwjGuid;
                    var dev2 = dev.DevInfoPlus as BTSPLUS.TRespGetDeviceInfo;
                    if (dev2 != null)
                    {
                        // SoftVersion bytes become text through StrChg.ByteToStr. DevVer stays
                        // unchanged when DevInfoPlus is not a TRespGetDeviceInfo.
                        curNode.DevVer = Common.StrChg.ByteToStr(dev2.DeviceInfo.SoftVersion.ToArray(), true);
                    }
                    curNode.Refresh();
                }
            }
        }

        /// <summary>
        /// Refreshes cached channel lists in three places: the device node, the comb-map nodes that
        /// reference this device, and the fixture nodes built from it.
        /// </summary>
        private void UpdateDevTreeChl(NetEvent e)
        {
            NodeEx nd = LookForDev(e.SvrIP, (DevType.type)e.DevType, e.DevID);
            if (nd != null)
            {
                // Clear followed by AddRange replaces the list's contents in place. _dicClient
                // must hold an entry for the event's server, because the indexer throws
                // KeyNotFoundException otherwise.
                nd.ListChl.Clear();
                nd.ListChl.AddRange(_dicClient[e.SvrIP].LookForChls((DevType.type)e.DevType, (ushort)e.DevID));
                // UnDefine is the type used for comb-map nodes. So only events for real types fan
                // out to the comb-map node IDs that LookForCombDevIDByRealDevID returns.
                if (e.DevType != (byte)DevType.type.UnDefine)
                {
                    List<int> lstDevID = _dicClient[e.SvrIP].LookForCombDevIDByRealDevID((byte)e.DevType, (ushort)e.DevID);
                    for (int i = 0; i < lstDevID.Count; i++)
                    {
                        NodeEx ndcomb = LookForDev(e.SvrIP, DevType.type.UnDefine, (byte)lstDevID[i]);
                        if (ndcomb != null)
                        {
                            ndcomb.ListChl.Clear();
                            ndcomb.ListChl.AddRange(_dicClient[e.SvrIP].LookForChls(DevType.type.UnDefine, (byte)lstDevID[i]));
                        }
                    }
                }
            }
            // Fixture nodes exist only with an auto-line window open. An event for another device
            // type ends the method here.
            if (_miniCellWnd != null)
            {
                if (e.DevType != (byte)_miniCellWnd.DeviceType)
                    return;
                NodeEx ndOldFix;
                if (_miniCellWnd.AutoLineConfig.OneZwjSomeFix)
                {
                    for (int i = 0; i < _miniCellWnd.AutoLineConfig.FixCountEachDev; i++)
                    {
                        // Fixtures are numbered consecutively per device. With FixCountEachDev 4,
                        // device 3 owns fixtures 9 to 12, and an ID past TotalFixCount stops the
                        // loop.
                        int nFixID = (e.DevID - 1) * _miniCellWnd.AutoLineConfig.FixCountEachDev + i + 1;
                        if (nFixID > _miniCellWnd.AutoLineConfig.TotalFixCount)
                            break;
                        ndOldFix = LookForFix(e.SvrIP, nFixID);
                        if (ndOldFix != null)
                        {
                            ndOldFix.ListChl.Clear();
                            ndOldFix.ListChl.AddRange(GetFixChl(nFixID));
                        }
                    }
                }
                else
                {
                    // Otherwise the single fixture node for this device is found and refilled from
                    // its own FixtureID.
                    ndOldFix = LookForFixByDev(e.SvrIP, (DevType.type)e.DevType, (byte)e.DevID);
                    if (ndOldFix != null)
                    {
                        ndOldFix.ListChl.Clear();
                        ndOldFix.ListChl.AddRange(GetFixChl(ndOldFix.FixtureID));
                    }
                }
            }
            else if (_MiniCellPlusWnd != null)
            {
                if (e.DevType != (byte)_MiniCellPlusWnd.DeviceType)
                    return;
                NodeEx ndOldFix;
                if (AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.OneZwjSomeFix)
                {
                    // In the Plus configuration a device's fixtures are listed explicitly, so
                    // every listFixDeviceMapping entry for this device is refreshed.
                    var arr = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Where(f => f.DevID == e.DevID);

                    foreach (var i in arr)
                    {
                        ndOldFix = LookForFix(e.SvrIP, i.FixID);
                        if (ndOldFix != null)
                        {
                            ndOldFix.ListChl.Clear();
                            ndOldFix.ListChl.AddRange(GetFixChl(i.FixID));
                        }
                    }
                }
                else
                {
                    ndOldFix = LookForFixByDev(e.SvrIP, (DevType.type)e.DevType, (byte)e.DevID);
                    if (ndOldFix != null)
                    {
                        ndOldFix.ListChl.Clear();
                        ndOldFix.ListChl.AddRange(GetFixChl(ndOldFix.FixtureID));
                    }
                }
            }
        }

        /// <summary>
        /// Decides whether a channel-map event concerns the selected node. If it does, the view is
        /// rebuilt and the selection is cleared by passing true.
        /// </summary>
        private void UpdateCurrNodeMap(NetEvent e)
        {
            if (_currentClient == null || e.SvrIP != _currentClient.SvrIP)
                return;
            if (_currNode == null)
                return;
            if (_currNode.NodeType == BTS.NodeEx.type.device)
            {
                if ((int)_currNode.DeviceType != (int)DevType.type.UnDefine)
                {
                    // The team and grading windows hear about every real-type device before the
                    // filter below, so they update even when the event is for another device.
                    if (_currView == panelViewTeam)
                    {
                        if (_batteryMatchWnd != null)
                            _batteryMatchWnd.UpdateNodes((byte)e.DevID);
                    }
                    else if (_currView == panelViewGrad)
                    {
                        if (_capSortWnd != null)
                            _capSortWnd.UpdateNodes((byte)e.DevID);
                    }
                    if (e.DevType != (byte)_currNode.DeviceType || e.DevID != (int)_currNode.DevID)
                        return;
                }
                else if (e.DevType == (int)DevType.type.UnDefine)
                {
                    if (e.DevID != (int)_currNode.DevID)
                        return;
                }
                else if (_currentClient.IsCombMapContains(_currNode.DevID, e.DevType, e.DevID) == false)
                    return;    // 返回的不是当前节点通过判断集合映射的设备类型
            }
            else if (_currNode.NodeType == NodeEx.type.fixture)
            {
                if (_miniCellWnd == null)
                    return;
                if ((byte)_miniCellWnd.DeviceType != e.DevType)
                    return;
                // For a fixture node the event must come from the device the fixture uses. Under
                // OneZwjSomeFix that is the node's DevID; otherwise it is a block of
                // DevCountEachFixture IDs.
                if (_miniCellWnd.AutoLineConfig.OneZwjSomeFix)
                {
                    if (_currNode.DevID != e.DevID)
                        return;
                }
                else
                {
                    byte devIDStart = 0;
                    // A nonzero LastFixZwjCountInPlc shifts the block by one for each full group
                    // of FixCountEachPlc fixtures before it. Example: DevCountEachFixture 2,
                    // FixCountEachPlc 3, fixture 5 gives start 4*2+1+4/3 = 10, so devices 10 and
                    // 11 match. Without the shift the start is 9.
                    if (_miniCellWnd.AutoLineConfig.LastFixZwjCountInPlc == 0)
                        devIDStart = (byte)((_currNode.FixtureID - 1) * _miniCellWnd.AutoLineConfig.DevCountEachFixture + 1);
                    else
                        devIDStart = (byte)((_currNode.FixtureID - 1) * _miniCellWnd.AutoLineConfig.DevCountEachFixture + 1 + (_currNode.FixtureID - 1) / _miniCellWnd.AutoLineConfig.FixCountEachPlc);
                    if (e.DevID < devIDStart || e.DevID >= (devIDStart + _miniCellWnd.AutoLineConfig.DevCountEachFixture))
                        return;
                }
            }
            else
                return;
            // Every other node type has returned by now, so only matching device and fixture nodes
            // reach the rebuild.
            UpdateChlView(true);
        }

        /// <summary>
        /// Redraws only the selected device node and keeps the current cell selection by passing
        /// false.
        /// </summary>
        private void OnUpdateParall(NetEvent e)
        {
            if (_currentClient == null || e.SvrIP != _currentClient.SvrIP)
                return;
            if (_currNode == null || _currNode.NodeType != NodeEx.type.device)
                return;
            if (e.DevType != (byte)_currNode.DeviceType || e.DevID != (int)_currNode.DevID)
                return;
            // 在原有的基础上更新通道显示状态
            UpdateChlView(false);
        }

        /// <summary>
        /// Same filter as OnUpdateParall. The rebuild takes the device's current TempMap in
        /// UpdateChlView.
        /// </summary>
        private void OnUpdateTempBoxMap(NetEvent e)
        {
            if (_currentClient == null || e.SvrIP != _currentClient.SvrIP)
                return;
            if (_currNode == null || _currNode.NodeType != NodeEx.type.device)
                return;
            if (e.DevType != (byte)_currNode.DeviceType || e.DevID != (int)_currNode.DevID)
                return;
            UpdateChlView(false);
        }

        /// <summary>
        /// Returns an empty list, never null, when there is no client, no node, or a node kind
        /// without channels. Device-type and server nodes add channels only with ShowAllChls.
        /// </summary>
        private List<Channel> LookForCurrNodeAllChl()
        {
            List<Channel> lstChl = new List<Channel>();
            if (_currentClient == null || _currNode == null)
                return lstChl;
            if (_currNode.NodeType == NodeEx.type.device)
                lstChl = _currentClient.LookForChls(_currNode.DeviceType, _currNode.DevID);
            else if (_currNode.NodeType == NodeEx.type.fixture)
                lstChl = GetFixChl(_currNode.FixtureID);
            else if (_currNode.NodeType == NodeEx.type.deviceType)
            {
                if (_sysConfig.sysSet.ShowAllChls)
                    lstChl = GetDevTypeChl(_currNode.DeviceType);
            }
            else if (_currNode.NodeType == NodeEx.type.svr)
            {
                // A server node passes default(DevType.type) to GetDevTypeChl, and only while no
                // MiniCell window is open.
                if (_sysConfig.sysSet.ShowAllChls && _miniCellWnd == null)
                    lstChl = GetDevTypeChl(default(DevType.type));
            }
            return lstChl;
        }

        /// <summary>
        /// 刷新显示通道。
        /// </summary>
        private void UpdateChlView(bool bClearSelect)
        {
            // Needs both a client and a selected node. The channel list is computed once and
            // handed to whichever view is active.
            if (_currentClient == null || _currNode == null)
                return;
            List<Channel> lstChl = LookForCurrNodeAllChl();

            BTS.ChlView.PanelChlView pnGrid = _currView as BTS.ChlView.PanelChlView;
            if (pnGrid != null)
            {
                if (_miniCellWnd != null && _miniCellWnd.AutoLineConfig != null)
                    pnGrid.AutoLineConfig = _miniCellWnd.AutoLineConfig;
                // Cells are cleared and re-added on each call. bClearSelect goes to both
                // ClearCells and AddCellRange.
                pnGrid.ClearCells(bClearSelect);
                pnGrid.AddCellRange(lstChl, bClearSelect, _currNode.NodeType, _currNode.DeviceType, _currentClient);
                if (_currNode.NodeType == NodeEx.type.device)
                {
                    // Only device nodes show the Device's TempMap. Other nodes, and devices not
                    // found, get an empty TempBoxMap so an earlier map is not drawn.
                    Device dev = _currentClient.LookForDev(_currNode.DeviceType, _currNode.DevID);
                    if (dev != null)
                    {

                        pnGrid.TempBox = dev.TempMap;
                    }
                    else
                    {
                        pnGrid.TempBox = new TempBoxMap();
                    }
                }
                else
                {
                    pnGrid.TempBox = new TempBoxMap();
                }
                // In 气体瓶监控 mode each channel gets a shelf entry on thermostat 1, with two floors
                // per device position within its PLC. With DevCountEachPlc 4 and DevID 6, (6-1)%4
                // = 1, so an index below 48 gives floor 3 and any higher index gives floor 4.
                if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.气体瓶监控)
                {
                    TempBoxMap shelfMap = new TempBoxMap();
                    foreach (var chl in lstChl)
                    {
                        Common.TempBoxMapItem tempBox = new Common.TempBoxMapItem();
                        tempBox.ThermostatID = 1;
                        if (chl.Index / 48 == 0)
                        {
                            tempBox.FloorID = ((chl.DevID - 1) % (_miniCellWnd.AutoLineConfig.DevCountEachPlc)) * 2 + 1;
                        }
                        else
                        {
                            tempBox.FloorID = ((chl.DevID - 1) % (_miniCellWnd.AutoLineConfig.DevCountEachPlc)) * 2 + 2;
                        }
                        tempBox.UnitID = (int)chl.UnitID;
                        tempBox.ChlID = chl.ChlID;
                        tempBox.DevID = (int)chl.DevID;
                        shelfMap.AddMap(tempBox);
                    }
                    pnGrid.Shelf = shelfMap;
                }
                pnGrid.Invalidate();
            }
            else if (_currView == panelViewList)
            {
                // The list window is created on first use, embedded in panelViewList and wired to
                // its save and unit-set handlers. Later calls only refresh it with lstChl and the
                // selection.
                if (_listViewWnd == null)
                {
                    _listViewWnd = new ViewList();
                    _listViewWnd.SysConfig = _sysConfig;
                    _listViewWnd.TopLevel = false;
                    _listViewWnd.DownloadWnd = _downLoadWnd;
                    _listViewWnd.OnSaveConfig += new EventHandler(_listViewWnd_OnSaveConfig);
                    _listViewWnd.OnUnitSet += new EventHandler(_listViewWnd_OnUnitSet);

                    _listViewWnd.Dock = System.Windows.Forms.DockStyle.Fill;
                    panelViewList.Controls.Add(_listViewWnd);
                    _listViewWnd.Show();
                }
     
                _listViewWnd.Refresh(lstChl, _currentClient, _currNode);

            }
            else if (_currView == panelViewGrad)         // 梯度分选界面
            {
                // The grading window gets the client's whole ListAllChl rather than lstChl, and
                // rebuilds its device tree on every call.
                if (_capSortWnd == null)
                {
                    _capSortWnd = new ViewSort();
                    _capSortWnd.TopLevel = false;
                    panelViewGrad.Controls.Add(_capSortWnd);
                    _capSortWnd.Show();
                    _capSortWnd.Dock = System.Windows.Forms.DockStyle.Fill;
                    _capSortWnd.SysConfig = _sysConfig;
                }
                _capSortWnd.Client = _currentClient;
                _capSortWnd.ListChl = _currentClient.ListAllChl;
                _capSortWnd.CurrentSvrIP = _currentClient.SvrIP;
                _capSortWnd.CurrDevType = _currNode.DeviceType;
                _capSortWnd.CurrDevID = _currNode.DevID;
                _capSortWnd.IsSvrOnline = _currentClient.Connected;
                _capSortWnd.InitDevTree();
            }
            else if (_currView == panelViewTeam)         // 成组配对界面
            {
                // The pairing window follows the same pattern: it is created once, then given
                // ListAllChl, the server and the selected device, and its tree is rebuilt each
                // time.
                if (_batteryMatchWnd == null)
                {
                    _batteryMatchWnd = new ViewBatteryMatch();
                    _batteryMatchWnd.SysConfig = _sysConfig;
                    _batteryMatchWnd.TopLevel = false;
                    panelViewTeam.Controls.Add(_batteryMatchWnd);
                    _batteryMatchWnd.Show();
                    _batteryMatchWnd.Dock = System.Windows.Forms.DockStyle.Fill;
                }
                _batteryMatchWnd.Client = _currentClient;
                _batteryMatchWnd.ListChl = _currentClient.ListAllChl;
                _batteryMatchWnd.CurrentSvrIP = _currentClient.SvrIP;
                _batteryMatchWnd.CurrDevType = _currNode.DeviceType;
                _batteryMatchWnd.CurrDevID = _currNode.DevID;
                _batteryMatchWnd.IsSvrOnline = _currentClient.Connected;
                _batteryMatchWnd.InitDevTree();
            }
            // UpdataKbSnModel runs for every view. pnGrid is null unless the grid panel is the
            // active view.
            this.UpdataKbSnModel(pnGrid);

        }

        /// <summary>
        /// 根据当前界面指定的数量进行切片存储(如当前界面配置每行的个数为9个，而用户希望为四个。按用户希望的排序显示，余下单个通道)
        /// </summary>
        private List<Channel> GetFixChl(int nFixID)
        {
            // Returns an empty list for a fixture ID outside 1..TotalFixCount, or when neither
            // auto-line window exists. Channels the client lacks are replaced by offline
            // placeholders with RealChlID 0, so every configured slot still appears.
            List<Channel> lstChl = new List<Channel>();
            bool bIsWholeFixture = Common.SystemSet.IsAutoLineChlConfigWholeFixture(_sysConfig.sysSet.StartModee);
            if (_miniCellWnd != null)
            {
                if (nFixID <= 0 || nFixID > _miniCellWnd.AutoLineConfig.TotalFixCount)
                    return lstChl;
                DevType.type curDevType = _miniCellWnd.DeviceType;
                List<AutoLine.FixtureConfig> lstFixConfig = _miniCellWnd.AutoLineConfig.GetChlConfig(nFixID - 1);

                if (_miniCellWnd.AutoLineConfig.OneZwjSomeFix)
                {
                    // Under OneZwjSomeFix the global fixture ID is split into a device and a local
                    // fixture number. With FixCountEachDev 4, fixture 10 gives device 3 and local
                    // fixture 2, and only config rows with FixID 2 are used.
                    ushort sDevID = (ushort)((nFixID - 1) / _miniCellWnd.AutoLineConfig.FixCountEachDev + 1);
                    int nFixIdInDev = (nFixID - 1) % _miniCellWnd.AutoLineConfig.FixCountEachDev + 1;
                    var tables = lstFixConfig.Where(table => table.FixID == nFixIdInDev).ToList();
                    for (int i = 0; i < tables.Count; i++)
                    {
                        Channel chl = _currentClient.LookForChl(curDevType, sDevID, (int)tables[i].UnitID, tables[i].ChlID);
                        if (chl == null)
                        {
                            chl = new Channel();
                            chl.SvrIP = _currentClient.SvrIP;
                            chl.DevType = curDevType;
                            chl.DevID = sDevID;
                            chl.UnitID = tables[i].UnitID;
                            chl.ChlID = tables[i].ChlID;
                            chl.RealChlID = 0;
                            chl.IsOnline = false;
                        }
                        chl.Remark = tables[i].Remark;
                        lstChl.Add(chl);
                    }
                }
                else
                {
                    byte devID = _miniCellWnd.AutoLineConfig.GetDevID(nFixID);
                    for (int i = 0; i < lstFixConfig.Count; i++)
                    {
                        AutoLine.FixtureConfig chlConfig = lstFixConfig[i];
                        ushort sDevID = 0;
                        // In whole-fixture mode the row's DevID is absolute. Otherwise it is added
                        // to GetDevID's base for the fixture and the sum is cut to a byte.
                        if (bIsWholeFixture)
                            sDevID = chlConfig.DevID;
                        else
                            sDevID = (byte)(chlConfig.DevID + devID);
                        Channel chl = _currentClient.LookForChl(curDevType, sDevID, (int)chlConfig.UnitID, chlConfig.ChlID);
                        if (chl == null)
                        {
                            chl = new Channel();
                            chl.SvrIP = _currentClient.SvrIP;
                            chl.DevType = curDevType;
                            chl.DevID = sDevID;
                            chl.UnitID = chlConfig.UnitID;
                            chl.ChlID = chlConfig.ChlID;
                            chl.RealChlID = 0;
                            chl.IsOnline = false;
                        }
                        chl.Remark = chlConfig.Remark;
                        lstChl.Add(chl);
                    }
                }
            }

            else if (_MiniCellPlusWnd != null)
            {
                // The Plus branch takes its base device from the first mapping entry for this
                // fixture, and returns an empty list when no entry exists.
                List<Common.AutoLinePlusConfig.FixtureConfig> lstFixConfig = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.GetChlConfig(nFixID - 1);

                DevType.type curDevType = _MiniCellPlusWnd.DeviceType;

               IEnumerable<Common.AutoLinePlusConfig.ConfigInterface.FixDeviceMapping> lstMapping = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Where(f => f.FixID == nFixID);
                if (lstMapping.Count() < 1) return lstChl;
                byte devID = (byte)lstMapping.ToList()[0].DevID;

                for (int i = 0; i < lstFixConfig.Count; i++)
                {
                    // Unless OneZwjSomeFix is set, each row's DevID is a one-based offset from the
                    // base, so base 5 with row DevID 2 gives device 6.
                    if (AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.OneZwjSomeFix == false)
                    { devID = (byte)(lstMapping.ToList()[0].DevID + lstFixConfig[i].DevID - 1); }
                    Channel chl = _currentClient.LookForChl(curDevType , (ushort)devID, (int)lstFixConfig[i].UnitID, lstFixConfig[i].ChlID);
                    if (chl == null)
                    {
                        chl = new Channel();
                        chl.SvrIP = _currentClient.SvrIP;
                        chl.DevType = curDevType;
                        chl.DevID = (ushort)devID;
                        chl.UnitID = lstFixConfig[i].UnitID;
                        chl.ChlID = lstFixConfig[i].ChlID;
                        chl.RealChlID = 0;
                            chl.IsOnline = false;
                    }
                    chl.Remark = lstFixConfig[i].Remark;
                    lstChl.Add(chl);
                }

            }
            else return lstChl;

            // Reordering is skipped when SplitChlCount is 0, which also keeps the divisions below
            // from using zero. It is also skipped in every start mode not named in the next
            // condition.
            if (lstChl.Count == 0 || _sysConfig.sysSet.SplitChlCount == 0)
                return lstChl;
            if (_sysConfig.sysSet.StartModee != Common.SystemSet.StartMode.RIO母箱体显示 && _sysConfig.sysSet.StartModee != Common.SystemSet.StartMode.设备状态监控
      && _sysConfig.sysSet.StartModee != Common.SystemSet.StartMode.设备状态监控PLUS && _sysConfig.sysSet.StartModee != Common.SystemSet.StartMode.烧录 && _sysConfig.sysSet.StartModee != Common.SystemSet.StartMode.镍氢镍镉
           && _sysConfig.sysSet.StartModee != Common.SystemSet.StartMode.锂离子电池测试 && _sysConfig.sysSet.StartModee != Common.SystemSet.StartMode.纽扣电池测试)
                return lstChl;
            int remainCounts = 0;
            #region 给通道列表切片
            // There is one row per ChlCountEachRow channels, plus a partial row when a remainder
            // exists. remainCounts holds that remainder, and ChlCountEachRow must be nonzero.
            List<List<Channel[]>> lstFixtureSort = new List<List<Channel[]>>();
            // 给数据切片
            for (int ii = 0; ii < lstChl.Count / _sysConfig.sysSet.ChlCountEachRow; ii++)
            {
                lstFixtureSort.Add(new List<Channel[]>());
            }
            if (lstChl.Count % _sysConfig.sysSet.ChlCountEachRow != 0)
            {
                lstFixtureSort.Add(new List<Channel[]>());
                remainCounts = lstChl.Count % _sysConfig.sysSet.ChlCountEachRow;
            }

            // Each row is cut into groups of SplitChlCount slots. In the partial last row, the
            // group at index remainGroupCounts is sized lstChl.Count % SplitChlCount and ends that
            // row.
            int groupCount = _sysConfig.sysSet.ChlCountEachRow / _sysConfig.sysSet.SplitChlCount;
            int remainGroupCounts = remainCounts / _sysConfig.sysSet.SplitChlCount;
            for (int ii = 0; ii < lstFixtureSort.Count; ii++)
            {
                for (int jj = 0; jj < groupCount; jj++)
                {
                    if (remainCounts > 0 && ii == (lstFixtureSort.Count - 1) && jj == remainGroupCounts)
                    {
                        lstFixtureSort[ii].Add(new Channel[lstChl.Count % _sysConfig.sysSet.SplitChlCount]);
                        break;
                    }
                    lstFixtureSort[ii].Add(new Channel[_sysConfig.sysSet.SplitChlCount]);
                }

            }
            // If SplitChlCount does not divide ChlCountEachRow, every row gets one more group of
            // the leftover size, and groupCount counts it.
            int surplusCounts = _sysConfig.sysSet.ChlCountEachRow % _sysConfig.sysSet.SplitChlCount;
            if (surplusCounts != 0)
            {
                groupCount = groupCount + 1;
                foreach (List<Channel[]> arrayList in lstFixtureSort)
                {
                    arrayList.Add(new Channel[surplusCounts]);
                }
            }
            // Channels are dealt group-first: group 0 of every row, then group 1, and so on.
            // Example with 8 channels, 4 per row, split 2: row 0 gets 1,2 then 5,6 and row 1 gets
            // 3,4 then 7,8, so the result is 1,2,5,6,3,4,7,8.
            List<Channel> lstChlSort = new List<Channel>();
            int chlIndex = 0;
            for (int ii = 0; ii < groupCount; ii++)
            {
                for (int jj = 0; jj < lstFixtureSort.Count; jj++)
                {
                    if (ii >= lstFixtureSort[jj].Count)
                        continue;
                    for (int kk = 0; kk < lstFixtureSort[jj][ii].Count(); kk++)
                    {
                        if (chlIndex >= lstChl.Count)
                            break;
                        lstFixtureSort[jj][ii][kk] = lstChl[chlIndex++];
                    }
                }
            }
            // Rows are flattened in row order, group by group, to give the final display order.
            foreach (List<Channel[]> arrayList in lstFixtureSort)
            {
                foreach (Channel[] arrayChl in arrayList)
                {
                    foreach (Channel chl in arrayChl)
                    {
                        lstChlSort.Add(chl);
                    }
                }
            }
            #endregion
            return lstChlSort;
        }

        /// <summary>
        /// 获取设备类型下所有客户端对象下对应的通道列表
        /// </summary>
        private List<Channel> GetDevTypeChl(DevType.type devType)
        {
            // Gathers the channels of each device that LookForAllDev returns for the type, in that
            // order. _currentClient must be set, which LookForCurrNodeAllChl checks before
            // calling.
            List<Channel> lstChl = new List<Channel>();
            List<Device> lstDev = _currentClient.LookForAllDev(devType);
            foreach (Device dev in lstDev)
            {
                lstChl.AddRange(_currentClient.LookForChls(dev.DevType, dev.DevID));
            }
            return lstChl;
        }
        
        

        #endregion
    }
}
