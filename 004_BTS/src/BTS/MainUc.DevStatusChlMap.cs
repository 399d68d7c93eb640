/*
 * Keeps the device tree (advTree1) and the active channel view in step with network events about
 * device status, abnormal devices, channel maps, parallel parameters and temperature-box maps.
 * Each handler finds or creates the NodeEx for the event's server IP, device type and ID, updates
 * its fields, calls Refresh and re-sorts the siblings with NodeExComparer.Default. Events that
 * match the server in _currentClient and the node in _currNode end in UpdateChlView. UpdateChlView
 * gathers channels through LookForCurrNodeAllChl and GetFixChl and hands them to whichever panel
 * _currView holds, creating the list, sort or match windows on first use. OnAdvTreeSelectedChange
 * sets _currNode and _currentClient, tells the server which devices are selected
 * (SendDelSelectDev, then SendSelectDev), and redraws.
 */
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Curve.BarChart;

using Network;
using Common;
using BTS.ChlView;
using AutoLine;
using AutoLine.ConfigPublic;
using BTS.DownLoad;
using BTS.DownLoad.DataProcesser;
using BTS.Upgrade;
using BTS.MiniCell352;
using BramedorPassword;
using BTS.Download;
using BTS.Controls;
using System.Diagnostics.Eventing.Reader;
using CommonCtrl;
using AutoLineLogistics.Static;
using AutoLine.Zig352;
using Merry_BurninIn;
using TextBox = System.Windows.Forms.TextBox;
using AutoLine.Zig008;

namespace BTS
{
    public partial class MainUc : UserControl
    {
        #region 接收委托消息

        // 异常设备
        private void OnAbnormalDevStatus(NetEvent e)
        {
            // Msg1 must carry a TAbnormalDevStatus; any other payload ends the handler without
            // touching the tree.
            TAbnormalDevStatus abnDev = e.Msg1 as TAbnormalDevStatus;
            if (abnDev == null)
                return;

            NodeEx AbnDevNode = null;
            // Status 1 means online. The two branches set the same fields and differ only in the
            // last argument passed to LookForAbnDev and in the IsOnline value.
            if (abnDev.Status == 1)     // 设备在线
            {
                AbnDevNode = LookForAbnDev(e.SvrIP, (DevType.type)abnDev.DevType, (byte)abnDev.DevID, abnDev.Socket, true);
                if (AbnDevNode != null)
                {
                    AbnDevNode.IsOnline = true;
                    AbnDevNode.AbnormalTypee = (NodeEx.AbnormalType)abnDev.AbnormalType;
                    AbnDevNode.SocketID = abnDev.Socket;
                    AbnDevNode.DevIP = abnDev.DevIP;
                    AbnDevNode.DevGuid = abnDev.DevGuid;

                    // Refresh comes after every field is assigned, so the node is redrawn once
                    // with its complete new state.
                    AbnDevNode.Refresh();
                }
            }
            else
            {
                AbnDevNode = LookForAbnDev(e.SvrIP, (DevType.type)abnDev.DevType, (byte)abnDev.DevID, abnDev.Socket, false);
                if (AbnDevNode != null)     // 删除
                {
                    AbnDevNode.IsOnline = false;
                    AbnDevNode.AbnormalTypee = (NodeEx.AbnormalType)abnDev.AbnormalType;
                    AbnDevNode.SocketID = abnDev.Socket;
                    AbnDevNode.DevIP = abnDev.DevIP;
                    AbnDevNode.DevGuid = abnDev.DevGuid;
                    AbnDevNode.Refresh();
                }
            }

            // A new abnormal node can only be attached under an existing server node. If that node
            // is missing, the event stops here, but a node found above has already been updated.
            NodeEx svrNode = LookForSvr(e.SvrIP);
            if (svrNode == null)
                return;
            // Reaching here with null means neither lookup returned a node, so a new leaf is built
            // from the message and attached either to the server or to its device-type group.
            if (AbnDevNode == null)
            {
                AbnDevNode = new NodeEx();
                // Abnormal-device nodes are leaves: no expand arrow, not expanded, and expansion
                // not allowed.
                AbnDevNode.ExpandVisibility = eNodeExpandVisibility.Hidden;
                AbnDevNode.NodeType = NodeEx.type.AbnormalDev;
                AbnDevNode.SvrIP = e.SvrIP;
                AbnDevNode.DeviceType = (DevType.type)abnDev.DevType;
                AbnDevNode.DevID = (ushort)abnDev.DevID;
                AbnDevNode.Expanded = false;
                AbnDevNode.imageList = advTree1.ImageList;
                AbnDevNode.AllowExpand = false;
                AbnDevNode.IsOnline = (abnDev.Status == 1);
                AbnDevNode.AbnormalTypee = (NodeEx.AbnormalType)abnDev.AbnormalType;
                AbnDevNode.SocketID = abnDev.Socket;
                AbnDevNode.DevIP = abnDev.DevIP;
                AbnDevNode.DevGuid = abnDev.DevGuid;
                AbnDevNode.Refresh();
                // 设备类型
                if (_sysConfig.sysSet.ShowDevType)
                    AddDevType(svrNode, AbnDevNode.DeviceType).Nodes.Add(AbnDevNode);
                else
                    svrNode.Nodes.Add(AbnDevNode);
            }

            // Re-sorts the server's direct children after any update or insertion, so the order
            // follows NodeExComparer.Default.
            svrNode?.Nodes.Sort(0, svrNode.Nodes.Count, NodeExComparer.Default);
        }

        // 设备状态
        private void OnUpdateDevStatus(NetEvent e)
        {
            // In auto-line start modes other than Miniformule and HT, status events with DevType
            // None are shared commands and are skipped. In every other mode they fall through and
            // are handled as a device of type None.
            if (e.DevType == (byte)DevType.type.None
                && Common.SystemSet.IsAutoLineStartMode(_sysConfig.sysSet.StartModee)
                && _sysConfig.sysSet.StartModee != SystemSet.StartMode.Miniformule
                && _sysConfig.sysSet.StartModee != SystemSet.StartMode.HT)
                return;           // 过滤非设备分支的公共命令
            // An unknown device gets a node from AddDevice. A null from both calls means there is
            // nothing to update.
            NodeEx devNode = LookForDev(e.SvrIP, (DevType.type)e.DevType, e.DevID);
            if (devNode == null)
                devNode = AddDevice(e.SvrIP, (DevType.type)e.DevType, e.DevID);
            if (devNode == null)
                return;
            // Msg1 is unboxed to bool, so this event must carry a boolean online flag; any other
            // payload throws InvalidCastException.
            devNode.IsOnline = (bool)e.Msg1;
            // For Combination nodes, Msg2 carries the real device type as a byte.
            // OnAdvTreeSelectedChange later uses it when selecting the mapped devices.
            if ((DevType.type)devNode.DeviceType == DevType.type.Combination)
                devNode.RealDevType = (DevType.type)(byte)e.Msg2;
            // Every child node takes the device's online state and is redrawn with it.
            foreach (NodeEx chlDeviceNode in devNode.Nodes)
            {
                chlDeviceNode.IsOnline = devNode.IsOnline;
                chlDeviceNode.Refresh();
            }
            devNode.Refresh();

            // Sorts the device's siblings under its parent, because the updated node may now
            // compare differently.
            SortDevTree(devNode);   // 排序设备树

            // When nothing is selected yet, the first device reported online becomes the
            // selection.
            NodeEx selectNode = advTree1.SelectedNode as NodeEx;
            if (devNode.IsOnline && selectNode == null)
                advTree1.SelectedNode = devNode;

            // The selected device sends its selection to the server again on every status event,
            // whether it is now online or offline.
            if (devNode.IsSelected) // 自动重选中的设备
                _currentClient.SendSelectDev(devNode.DeviceType, devNode.DevID);

        }

        /// <summary>
        /// Removing a combination map drops the Combination node with that ID, if one exists.
        /// </summary>
        private void OnDelCombMap(NetEvent e)
        {
            NodeEx devNode = LookForDev(e.SvrIP, DevType.type.Combination, e.DevID);
            if (devNode != null) RemoveAdvTreeNode(devNode);
        }

        // 排序设备树
        private void SortDevTree(NodeEx node)
        {
            // Nodes without a NodeEx parent have no sibling list to sort, so nothing happens.
            NodeEx parent = node.Parent as NodeEx;
            if (parent == null)
                return;
            parent.Nodes.Sort(0, parent.Nodes.Count, NodeExComparer.Default);
        }

        // 通道信息
        private void OnGetChlInfo(NetEvent e)
        {
            // 判断是否是当前服务器
            if (_currentClient == null || e.SvrIP != _currentClient.SvrIP)
                return;

            // 判断当前节点是否为该设备
            if (_currNode == null || _currNode.NodeType != NodeEx.type.device || e.DevType != (byte)_currNode.DeviceType || e.DevID != _currNode.DevID)
                return;

            // 通道界面通道数据重绘
            PanelChlView _ufcViewWnd = _currView as PanelChlView;
            // Copies the mini-cell auto-line config into the channel view before repainting, so
            // the view draws with the current config.
            if (_ufcViewWnd != null && _miniCellWnd != null && _miniCellWnd.AutoLineConfig != null)
                _ufcViewWnd.AutoLineConfig = _miniCellWnd.AutoLineConfig;
            if (_ufcViewWnd == null)
                return;
            // Only repaints; the cells are not rebuilt here, so the view shows new data through
            // the cells it already holds.
            _ufcViewWnd.Invalidate();
        }

        // 通道映射表
        private void OnUpdateChlMap(NetEvent e)
        {
            // The tree's channel lists are refreshed before the current view, so both work from
            // the same channel lists.
            UpdateDevTreeChl(e);
            UpdateCurrNodeMap(e);

            // For device types at or above MaxGui, the node takes its IP, GUID and software
            // version from the client's device. The MiniCell branch below does the same for any
            // device type.
            if (e.Client as Client != null && e.DevType >= (byte)DevType.type.MaxGui)
            {
                var dev = ((Client)e.Client).LookForDev((DevType.type)e.DevType, e.DevID);
                NodeEx devNode = LookForDev(e.SvrIP, (DevType.type)e.DevType, e.DevID);
                if (dev != null && devNode != null)
                {
                    devNode.DevIP = dev.IP;
                    devNode.DevGuid = dev.ZwjGuid;
                    // The version is only replaced when DevInfoPlus is a
                    // BTSPLUS.TRespGetDeviceInfo; otherwise DevVer keeps its previous value.
                    var devinfo = dev.DevInfoPlus as BTSPLUS.TRespGetDeviceInfo;
                    if (devinfo != null)
                        devNode.DevVer = StrChg.ByteToStr(devinfo.DeviceInfo.SoftVersion.ToArray());
                    devNode.Refresh();
                }
            }
            else if(_sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell || _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCellPlus)
            {
                // Here e.Client is cast directly rather than checked with as, so a non-Client
                // value throws InvalidCastException.
                var dev = ((Client)e.Client).LookForDev((DevType.type)e.DevType, e.DevID);
                NodeEx devNode = LookForDev(e.SvrIP, (DevType.type)e.DevType, e.DevID);
                if (dev != null && devNode != null)
                {
                    devNode.DevIP = dev.IP;
                    devNode.DevGuid = dev.ZwjGuid;
                    var devinfo = dev.DevInfoPlus as BTSPLUS.TRespGetDeviceInfo;
                    if (devinfo != null)
                        devNode.DevVer = StrChg.ByteToStr(devinfo.DeviceInfo.SoftVersion.ToArray());
                    devNode.Refresh();
                }
            }
        }

        // 设备树通道
        private void UpdateDevTreeChl(NetEvent e)
        {
            // 更新设备树通道
            NodeEx devNode = LookForDev(e.SvrIP, (DevType.type)e.DevType, e.DevID);
            if (devNode != null)
            {
                // Clears and refills ListChl so it mirrors the client's current channels. The
                // _dicClient indexer throws KeyNotFoundException if e.SvrIP is not a key.
                devNode.ListChl.Clear();
                devNode.ListChl.AddRange(_dicClient[e.SvrIP].LookForChls((DevType.type)e.DevType, e.DevID));
                if (e.DevType != (byte)DevType.type.Combination)
                {
                    // For a real device, each combination ID returned for it also has its channel
                    // list rebuilt from the client.
                    var listCombID = _dicClient[e.SvrIP].LookForCombDevIDByRealDevID(e.DevType, e.DevID);
                    foreach (var id in listCombID)
                    {
                        var combDevNode = LookForDev(e.SvrIP, DevType.type.Combination, (byte)id);
                        if (combDevNode != null)
                        {
                            combDevNode.ListChl.Clear();
                            combDevNode.ListChl.AddRange(_dicClient[e.SvrIP].LookForChls(DevType.type.Combination, (byte)id));
                        }
                    }
                }

            }
            // 更新迷你夹具通道
            if (_miniCellWnd != null)  // K2300
            {
                // A device type different from the mini-cell window's type leaves the fixture
                // nodes alone.
                if (e.DevType != (int)_miniCellWnd.DeviceType)
                    return;

                if (_miniCellWnd.AutoLineConfig.OneZwjSomeFix)   // 1台设备控制多个夹具
                {
                    for (int i = 0; i < _miniCellWnd.AutoLineConfig.FixCountEachDev; i++)
                    {
                        // Fixture IDs are 1-based and consecutive per device. With FixCountEachDev
                        // 4, device 3 covers fixtures (3-1)*4+1 = 9 through 12.
                        int nFixID = (e.DevID - 1) * _miniCellWnd.AutoLineConfig.FixCountEachDev + i + 1;
                        // Stops at TotalFixCount, so a last device with fewer fixtures only
                        // touches real ones. With a total of 10, device 3 touches fixtures 9 and
                        // 10 only.
                        if (nFixID > _miniCellWnd.AutoLineConfig.TotalFixCount)
                            break;
                        // 夹具节点
                        NodeEx fixNode = LookForFix(e.SvrIP, nFixID);
                        if (fixNode != null)
                        {
                            fixNode.ListChl.Clear();
                            fixNode.ListChl.AddRange(GetFixChl(nFixID));
                        }
                    }
                }
                else
                {
                    // With one fixture per device, the fixture node is found by device, and its
                    // own FixtureID is what GetFixChl needs.
                    NodeEx fixNode = LookForFixByDev(e.SvrIP, (DevType.type)e.DevType, e.DevID);
                    if (fixNode != null)
                    {                        
                        fixNode.ListChl.Clear();
                        fixNode.ListChl.AddRange(GetFixChl(fixNode.FixtureID));
                    }
                }
            }
            else if (_MiniCellPlusWnd != null)  //plus版本迷你产线
            {
                if (e.DevType != (int)_MiniCellPlusWnd.DeviceType)
                    return;

                // The plus line uses the configured listFixDeviceMapping instead of arithmetic:
                // every mapping row with this DevID names a fixture to refresh.
                if (AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.OneZwjSomeFix)   // 1台设备控制多个夹具
                {
                    var listFix = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping
                        .Where(c => c.DevID == e.DevID);
                    foreach (var fix in listFix)
                    {
                        // 夹具节点
                        NodeEx fixNode = LookForFix(e.SvrIP, fix.FixID);
                        if (fixNode != null)
                        {
                            fixNode.ListChl.Clear();
                            fixNode.ListChl.AddRange(GetFixChl(fix.FixID));
                        }
                    }
                }
                else
                {
                    NodeEx fixNode = LookForFixByDev(e.SvrIP, (DevType.type)e.DevType, e.DevID);
                    if (fixNode != null)
                    {
                        fixNode.ListChl.Clear();
                        fixNode.ListChl.AddRange(GetFixChl(fixNode.FixtureID));
                    }
                }
            }
        }

        // 当前节点通道
        private void UpdateCurrNodeMap(NetEvent e)
        {
            // 判断是否是当前服务器
            if (_currentClient == null || e.SvrIP != _currentClient.SvrIP)
                return;

            // The remaining checks decide whether this device's map change is visible in the
            // selected node; any mismatch returns without redrawing.
            if (_currNode == null)
                return;

            if (_currNode.NodeType == NodeEx.type.device)
            {
                if (_currNode.DeviceType != DevType.type.Combination)
                {
                    // The match and sort panels are told about any device's map change on this
                    // server, before the check below limits the redraw to the selected device.
                    if (_currView == panelViewTeam)
                    {
                        if (_batteryMatchWnd != null)
                            _batteryMatchWnd.UpdateNodes(e.DevID);
                    }
                    else if (_currView == panelViewGrad)
                    {
                        if (null != _capSortWnd)
                            _capSortWnd.UpdateNodes(e.DevID);
                    }
                    // A non-combination device node redraws only for its own type and ID.
                    if (e.DevType != (byte)_currNode.DeviceType || e.DevID != _currNode.DevID)
                        return;
                }
                else if (e.DevType == (byte)DevType.type.Combination)
                {
                    // A combination node redraws when the event is for the same combination ID.
                    if (e.DevID != _currNode.DevID)
                        return;
                }
                else
                {
                    // An event for a real device redraws a combination node only if that device is
                    // part of the selected combination's map.
                    if (_currentClient.IsCombMapContains(_currNode.DevID, e.DevType, e.DevID) == false)
                        return;
                }
            }
            else if (_currNode.NodeType == NodeEx.type.fixture) // 迷你夹具
            {
                // Fixture nodes are checked only through _miniCellWnd; without it the view is not
                // redrawn.
                if (_miniCellWnd == null)
                    return;

                if (_miniCellWnd.DeviceType != (DevType.type)e.DevType)
                    return;

                if (_miniCellWnd.AutoLineConfig.OneZwjSomeFix)   // 1台设备控制多个夹具
                {
                    // With several fixtures per device, the fixture node's DevID is the
                    // controlling device and must match exactly.
                    if (_currNode.DevID != e.DevID)
                        return;
                }
                else
                {
                    // Otherwise each fixture spans DevCountEachFixture consecutive devices, and
                    // the first one is computed so the event's DevID can be range-checked.
                    byte FirstZwjInOnePlcID = 0;//每个PLC的第一台设备的设备ID
                    //如果每个PLC的第一台设备不需要服从分夹具设置时
                    if (_miniCellWnd.AutoLineConfig.LastFixZwjCountInPlc == 0)
                    {
                        // Example: DevCountEachFixture 2 and fixture 3 give (3-1)*2+1 = 5, so
                        // devices 5 and 6 belong to it.
                        FirstZwjInOnePlcID = (byte)((_currNode.FixtureID - 1) * _miniCellWnd.AutoLineConfig.DevCountEachFixture + 1);
                    }
                    else
                    {
                        // When LastFixZwjCountInPlc is nonzero, the start moves up by one for
                        // every full group of FixCountEachPlc fixtures before this one. With
                        // DevCountEachFixture 2 and FixCountEachPlc 4, fixture 5 starts at 9+1 =
                        // 10.
                        FirstZwjInOnePlcID = (byte)(((_currNode.FixtureID - 1) * _miniCellWnd.AutoLineConfig.DevCountEachFixture + 1) + (_currNode.FixtureID - 1) / _miniCellWnd.AutoLineConfig.FixCountEachPlc);
                    }
                    // The range is half-open: the first device is included, and the one
                    // DevCountEachFixture past it is not.
                    if (e.DevID < FirstZwjInOnePlcID || e.DevID >= FirstZwjInOnePlcID + _miniCellWnd.AutoLineConfig.DevCountEachFixture)
                        return;
                }
            }
            else if (_currNode.NodeType == NodeEx.type.AbnormalDev)
            {
                // Abnormal-device nodes redraw only for an exact type and ID match.
                if (e.DevType != (byte)_currNode.DeviceType || e.DevID != _currNode.DevID)
                    return;
            }
            else
                return;

            // Map changes pass true as bClearSelect, unlike the parallel and temperature-box
            // handlers, which pass false.
            UpdateChlView(true);
        }

        // 分容并联参数
        private void OnUpdateParall(NetEvent e)
        {
            // Parallel parameters only matter when the selected node is a device node on this
            // server with the same type and ID.
            if (_currentClient == null || e.SvrIP != _currentClient.SvrIP)
                return;

            if (_currNode == null || _currNode.NodeType != NodeEx.type.device)
                return;

            if (e.DevType != (byte)_currNode.DeviceType || e.DevID != _currNode.DevID)
                return;

            // Passes false as bClearSelect when rebuilding the view for new parallel parameters.
            UpdateChlView(false);

        }

        // 温箱映射表
        private void OnUpdateTempBoxMap(NetEvent e)
        {
            // Uses the same server, device-node and ID checks as the parallel handler, then
            // rebuilds with bClearSelect false.
            if (_currentClient == null || e.SvrIP != _currentClient.SvrIP)
                return;

            if (_currNode == null || _currNode.NodeType != NodeEx.type.device)
                return;

            if (e.DevType != (byte)_currNode.DeviceType || e.DevID != _currNode.DevID)
                return;

            UpdateChlView(false);
        }

        #endregion 接收委托消息

        #region 更新通道列表

        // 当前节点下的所有通道
        private List<Channel> LookForCurrNodeAllChl()
        {
            // Never returns null. When there is no client or no node, or the node type is not
            // handled below, the result is an empty list.
            List<Channel> listChl = new List<Channel>();
            if (_currentClient == null || _currNode == null)
                return listChl;

            if (_currNode.NodeType == NodeEx.type.device)
            {
                // Device nodes, including Combination, take their channels straight from the
                // client by type and ID.
                listChl = _currentClient.LookForChls(_currNode.DeviceType, _currNode.DevID);
            }
            else if (_currNode.NodeType == NodeEx.type.fixture)
            {
                listChl = GetFixChl(_currNode.FixtureID);
            }
            else if (_currNode.NodeType == NodeEx.type.deviceType)
            {
                // Device-type nodes show the channels of every device of that type, but only when
                // ShowAllChls is on.
                if (_sysConfig.sysSet.ShowAllChls)
                    listChl = GetDevTypeChl(_currNode.DeviceType);
            }
            else if (_currNode.NodeType == NodeEx.type.server)
            {
                // Server nodes show all BTS4000 channels, only with ShowAllChls and only when no
                // mini-cell window exists.
                if (_sysConfig.sysSet.ShowAllChls && _miniCellWnd == null)
                    listChl = GetDevTypeChl(DevType.type.BTS4000);
            }

            return listChl;
        }

        // 更新界面
        private void UpdateChlView(bool bClearSelect)
        {
            if (_currentClient == null || _currNode == null)
                return;

            // The channel list is collected once here and shared by whichever view branch runs.
            List<Channel> listChl = LookForCurrNodeAllChl();

            PanelChlView _ufcViewWnd = _currView as PanelChlView;
            // The grid view is rebuilt from scratch; the list, sort and match views are handled in
            // the branches below.
            if (_ufcViewWnd != null)
            {
                if (_miniCellWnd != null && _miniCellWnd.AutoLineConfig != null)
                    _ufcViewWnd.AutoLineConfig = _miniCellWnd.AutoLineConfig;

                // Old cells are cleared before new ones are added, so channels from the previously
                // selected node do not remain.
                _ufcViewWnd.ClearCells(bClearSelect);
                _ufcViewWnd.AddCellRange(listChl, bClearSelect, _currNode.NodeType, _currNode.DeviceType, _currentClient);
                // Only a device node whose device the client knows uses that device's TempMap.
                // Every other case gets a new empty TempBoxMap.
                if (_currNode.NodeType == NodeEx.type.device)
                {
                    var dev = _currentClient.LookForDev(_currNode.DeviceType, _currNode.DevID);
                    if(dev != null)
                    {
                        _ufcViewWnd.TempBox = dev.TempMap;
                    }
                    else
                    {
                        _ufcViewWnd.TempBox = new TempBoxMap();
                    }
                }
                else
                {
                    _ufcViewWnd.TempBox = new TempBoxMap();
                }
                // In MiniCell mode a shelf map is built per channel. ThermostatID is always 1, and
                // the floor comes from the device's position within its PLC and from which half of
                // the channel indexes the channel falls in.
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell)
                {
                    TempBoxMap tempBox = new TempBoxMap();
                    foreach (Channel chl in listChl)
                    {
                        TempBoxMapItem item = new TempBoxMapItem();
                        item.ThermostatID = 1;
                        // Index 0 to 47 gives the odd floor and any higher index gives the even
                        // floor. With DevCountEachPlc 4 and DevID 6, the position is (5%4)+1 = 2,
                        // so Index 10 gives floor 3 and Index 60 gives floor 4.
                        if (chl.Index / 48 == 0)
                        {
                            item.FloorID = ((chl.DevID - 1) % _miniCellWnd.AutoLineConfig.DevCountEachPlc + 1) * 2 - 1;
                        }
                        else
                        {
                            item.FloorID = ((chl.DevID - 1) % _miniCellWnd.AutoLineConfig.DevCountEachPlc + 1) * 2;
                        }
                        item.UnitID = chl.UnitID;
                        item.ChlID = chl.ChlID;
                        item.DevID = chl.DevID;
                        tempBox.AddMap(item);
                    }
                    _ufcViewWnd.Shelf = tempBox;
                }

                _ufcViewWnd.Invalidate();
            }
            else if (_currView == panelViewList)
            {
                // The list window is created once and reused. Its event handlers are attached only
                // at creation, so they are never subscribed twice.
                if (_listViewWnd == null)
                {
                    _listViewWnd = new ViewList();
                    _listViewWnd.SysConfig = _sysConfig;
                    _listViewWnd.TopLevel = false;
                    _listViewWnd.DownloadWnd = _downLoadWnd;
                    _listViewWnd.Dock = DockStyle.Fill;

                    _listViewWnd.OnSaveConfig += _listViewWnd_OnSaveConfig;
                    _listViewWnd.OnUnitSet += _listViewWnd_OnUnitSet;
                    panelViewList.Controls.Add(_listViewWnd);
                    _listViewWnd.Show();
                }

                // The list view gets the channels gathered above, plus the client and node, on
                // every call.
                _listViewWnd.Refresh(listChl, _currentClient, _currNode);
            }
            else if (_currView == panelViewGrad)
            {
                // The sort window is created lazily. On each call it receives the client's full
                // ListAllChl rather than listChl, and rebuilds its tree through InitDevTree.
                if (_capSortWnd == null)
                {
                    _capSortWnd = new ViewSort();
                    _capSortWnd.SysConfig = _sysConfig;
                    _capSortWnd.TopLevel = false;
                    panelViewGrad.Controls.Add(_capSortWnd);
                    _capSortWnd.Show();
                    _capSortWnd.Dock = DockStyle.Fill;
                }
                _capSortWnd.Client = _currentClient;
                _capSortWnd.ListChl = _currentClient.ListAllChl;
                _capSortWnd.CurrentSvrIP = _currentClient.SvrIP;
                _capSortWnd.CurrDevType = _currNode.DeviceType;
                _capSortWnd.CurrDevID = _currNode.DevID;
                _capSortWnd.IsSvrOnline = _currentClient.Connected;
                _capSortWnd.InitDevTree();
            }
            else if (_currView == panelViewTeam)
            {
                // The match window follows the same pattern as the sort window: lazy creation,
                // then the full channel list, server state and current device, then InitDevTree.
                if (_batteryMatchWnd == null)
                {
                    _batteryMatchWnd = new ViewBatteryMatch();
                    _batteryMatchWnd.TopLevel = false;
                    panelViewTeam.Controls.Add(_batteryMatchWnd);
                    _batteryMatchWnd.Show();
                    _batteryMatchWnd.Dock = DockStyle.Fill;

                    _batteryMatchWnd.SysConfig = _sysConfig;
                }
                _batteryMatchWnd.Client = _currentClient;
                _batteryMatchWnd.ListChl = _currentClient.ListAllChl;
                _batteryMatchWnd.CurrentSvrIP = _currentClient.SvrIP;
                _batteryMatchWnd.CurrDevType = _currNode.DeviceType;
                _batteryMatchWnd.CurrDevID = _currNode.DevID;
                _batteryMatchWnd.IsSvrOnline = _currentClient.Connected;
                _batteryMatchWnd.InitDevTree();
            }
            // Runs for every view. _ufcViewWnd is null whenever the current view is not a
            // PanelChlView.
            UpdataKbSnModel(_ufcViewWnd);
        }

        // 获取一个夹具下面的所有通道
        private List<Channel> GetFixChl(int nFixID)
        {
            List<Channel> listFix = new List<Channel>();
            // When bConfig is true, each config row's DevID is used as the channel's device ID
            // directly. Otherwise it is added to the fixture's base device ID.
            bool bConfig = Common.SystemSet.IsAutoLineChlConfigWholeFixture(_sysConfig.sysSet.StartModee);

            if (_miniCellWnd != null)
            {
                // Fixture IDs outside 1 to TotalFixCount give an empty list.
                if (nFixID <= 0 || nFixID > _miniCellWnd.AutoLineConfig.TotalFixCount)
                    return listFix;

                // The channel config for the fixture is fetched by zero-based index (nFixID - 1).
                DevType.type devType = _miniCellWnd.DeviceType;
                // 每个仓的数据
                List<AutoLine.FixtureConfig> listPara = _miniCellWnd.AutoLineConfig.GetChlConfig(nFixID - 1);

                if (_miniCellWnd.AutoLineConfig.OneZwjSomeFix)         // 一台设备控制多个夹具
                {
                    // Example: with FixCountEachDev 4, fixture 7 gives devID (6/4)+1 = 2 and
                    // nFixIdInDev 6%4+1 = 3, the third fixture on device 2.
                    ushort devID = (ushort)((nFixID - 1) / _miniCellWnd.AutoLineConfig.FixCountEachDev + 1);
                    int nFixIdInDev = (nFixID - 1) % _miniCellWnd.AutoLineConfig.FixCountEachDev + 1;


                    // Keeps only the config rows for this fixture's position within its device.
                    List<AutoLine.FixtureConfig> listPara2 = listPara.Where(table => table.FixID == nFixIdInDev).ToList();
                    for (int j = 0; j < listPara2.Count; j++)
                    {
                        Common.Channel chl = _currentClient.LookForChl(devType, devID, listPara2[j].UnitID, listPara2[j].ChlID);
                        // A configured channel the client does not have becomes an offline
                        // placeholder with RealChlID 0, so every configured slot still appears in
                        // the list.
                        if (chl == null)
                        {
                            chl = new Common.Channel();
                            chl.SvrIP = _currentClient.SvrIP;
                            chl.DevType = devType;
                            chl.DevID = devID;
                            chl.UnitID = (byte)listPara2[j].UnitID;
                            chl.ChlID = listPara2[j].ChlID;
                            chl.RealChlID = 0;
                            chl.IsOnline = false;
                        }
                        // Remark is set from the config whether the channel was found or newly
                        // created.
                        chl.Remark = listPara2[j].Remark;
                        listFix.Add(chl);
                    }
                }
                else
                {
                    // 获取设备ID编号
                    byte devID = _miniCellWnd.AutoLineConfig.GetDevID(nFixID);

                    // devID is the base device number from GetDevID, used below when the config
                    // holds relative IDs.
                    for (int j = 0; j < listPara.Count; j++)
                    {
                        AutoLine.FixtureConfig config = listPara[j];

                        ushort channelDevID = 0;
                        if (bConfig)
                        {
                            channelDevID = config.DevID;
                        }
                        else
                        {
                            // Relative case: a config DevID of 1 on base device 5 gives channel
                            // device 6.
                            channelDevID = (byte)(config.DevID + devID);
                        }

                        Common.Channel chl = _currentClient.LookForChl(devType, channelDevID, config.UnitID, config.ChlID);
                        if (chl == null)
                        {
                            chl = new Common.Channel();
                            chl.SvrIP = _currentClient.SvrIP;
                            chl.DevType = devType;
                            chl.DevID = channelDevID;
                            chl.UnitID = config.UnitID;
                            chl.ChlID = config.ChlID;
                            chl.RealChlID = 0;
                            chl.IsOnline = false;
                        }
                        chl.Remark = config.Remark;
                        listFix.Add(chl);
                    }
                }
            }
            else if (_MiniCellPlusWnd != null)
            {
                // The plus line reads the channel config and the fixture-to-device mapping from
                // ConfigVariable. A fixture with no mapping row gives an empty list.
                List<Common.AutoLinePlusConfig.FixtureConfig> listPara = ConfigVariable.Instance.ConfigPlus.GetChlConfig(nFixID - 1);
                DevType.type devType = _MiniCellPlusWnd.DeviceType;
                var configs = ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Where(f => f.FixID == nFixID);
                if (configs.Count() < 1)
                    return listFix;
                // The first mapping row's DevID is the fixture's base device; with OneZwjSomeFix
                // every channel uses it unchanged.
                byte DevID = (byte)configs.ToList()[0].DevID;

                for (int j = 0; j < listPara.Count; j++)
                {
                    // 获取设备ID编号
                    if (!ConfigVariable.Instance.ConfigPlus.OneZwjSomeFix)
                    {
                        // When fixtures span several devices, the config DevID is a 1-based
                        // offset: base 5 with config DevID 2 gives device 6.
                        DevID = (byte)(configs.ToList()[0].DevID + listPara[j].DevID - 1);
                    }

                    Common.Channel chl = _currentClient.LookForChl(devType, DevID, listPara[j].UnitID, listPara[j].ChlID);
                    if (chl == null)
                    {
                        chl = new Common.Channel();
                        chl.SvrIP = _currentClient.SvrIP;
                        chl.DevType = devType;
                        chl.DevID = DevID;
                        chl.UnitID = listPara[j].UnitID;
                        chl.ChlID = listPara[j].ChlID;
                        chl.RealChlID = 0;
                        chl.IsOnline = false;
                    }
                    chl.Remark = listPara[j].Remark;
                    listFix.Add(chl);
                }
            }
            else
            {
                // With neither mini-cell window open, fixtures have no channel source.
                return listFix;
            }

            //分割通道
            if (listFix.Count == 0 || _sysConfig.sysSet.SplitChlCount == 0)
                return listFix;
            //其他一些大统一而实际没那么统一的功能
            if (
                _sysConfig.sysSet.StartModee != SystemSet.StartMode.Zhijian
                && _sysConfig.sysSet.StartModee != SystemSet.StartMode.IVBH_SDL_BTS352
                && _sysConfig.sysSet.StartModee != SystemSet.StartMode.Tester_18650
                && _sysConfig.sysSet.StartModee != SystemSet.StartMode.Tester_EIS
                && _sysConfig.sysSet.StartModee != SystemSet.StartMode.Tester_EIS_HK
                && _sysConfig.sysSet.StartModee != SystemSet.StartMode.IVBH
                && _sysConfig.sysSet.StartModee != SystemSet.StartMode.HealthTester2
                )
                return listFix;

            // The channels are laid out as rows of ChlCountEachRow, and each row is cut into
            // blocks of SplitChlCount. Example with 8 channels, ChlCountEachRow 4 and
            // SplitChlCount 2: two rows of two blocks, filled block column by block column, give
            // the order 0,1,4,5 then 2,3,6,7.
            int remainderChlAtLastRow = 0;               //最后一行多余的通道数
            var listFixGroupBySplitRow = new List<List<Channel[]>>();
            //先按行切割
            for (int i = 0; i < listFix.Count / _sysConfig.sysSet.ChlCountEachRow; i++)
            {
                listFixGroupBySplitRow.Add(new List<Channel[]>());
            }
            //有剩余通道
            if (listFix.Count % _sysConfig.sysSet.ChlCountEachRow != 0)
            {
                // A partial last row is added for leftover channels, and its size is recorded.
                listFixGroupBySplitRow.Add(new List<Channel[]>());
                remainderChlAtLastRow = listFix.Count % _sysConfig.sysSet.ChlCountEachRow;
            }
            //每行的分块数
            int numSplitRow = _sysConfig.sysSet.ChlCountEachRow / _sysConfig.sysSet.SplitChlCount;
            // numSplitInLastRow is how many full blocks fit in the short last row.
            int numSplitInLastRow = remainderChlAtLastRow / _sysConfig.sysSet.SplitChlCount;
            for (int i = 0; i < listFixGroupBySplitRow.Count; i++)
            {
                for (int j = 0; j < numSplitRow; j++)
                {
                    // In the short last row, after its full blocks, one block of listFix.Count %
                    // SplitChlCount slots is added and the row stops.
                    if (remainderChlAtLastRow > 0 && i == listFixGroupBySplitRow.Count - 1 && j == numSplitInLastRow)
                    {
                        listFixGroupBySplitRow[i].Add(new Channel[listFix.Count % _sysConfig.sysSet.SplitChlCount]);
                        break;
                    }
                    listFixGroupBySplitRow[i].Add(new Channel[_sysConfig.sysSet.SplitChlCount]);
                }
            }
            //最后一块将多余的放进去
            var remainderChlAtLastGroup = _sysConfig.sysSet.ChlCountEachRow % _sysConfig.sysSet.SplitChlCount;
            // When the row width is not a multiple of SplitChlCount, every row gets one narrower
            // block at the end and numSplitRow counts it. Width 5 with a split of 2 gives blocks
            // of 2, 2 and 1.
            if (remainderChlAtLastGroup != 0)
            {
                numSplitRow++;
                foreach (var item in listFixGroupBySplitRow)
                {
                    item.Add(new Channel[remainderChlAtLastGroup]);
                }

            }



            List<Channel> FinalChlList = new List<Channel>();
            int temp = 0;
            // Filling goes block column j first, then row i, so blocks in the same column receive
            // consecutive channels.
            for (int j = 0; j < numSplitRow; j++)
            {
                for (int i = 0; i < listFixGroupBySplitRow.Count; i++)
                {
                    // Short rows may have fewer blocks than numSplitRow, so missing columns are
                    // skipped.
                    if (j >= listFixGroupBySplitRow[i].Count)
                        continue;
                    for (int k = 0; k < listFixGroupBySplitRow[i][j].Count(); k++)
                    {
                        // Filling stops once every channel is placed; unfilled slots keep their
                        // default null.
                        if (temp >= listFix.Count)
                            break;
                        listFixGroupBySplitRow[i][j][k] = listFix[temp++];
                    }
                }
            }
            // The blocks are flattened row by row, so the final order follows the visual layout.
            // Any null slots are added too.
            foreach (var item in listFixGroupBySplitRow)
            {
                foreach (var item1 in item)
                {
                    foreach (var item2 in item1)
                    {
                        FinalChlList.Add(item2);
                    }
                }
            }

            return FinalChlList;
        }

        //获取某一类型的台设备的所有通道
        private List<Channel> GetDevTypeChl(DevType.type devType)
        {
            // Concatenates the channels of every device of the given type on _currentClient; the
            // callers only reach this with a non-null client.
            List<Channel> listChl = new List<Channel>();
            List<Device> listDev = _currentClient.LookForAllDev(devType);
            foreach (Device dev in listDev)
            {
                listChl.AddRange(_currentClient.LookForChls(dev.DevType, dev.DevID));
            }
            return listChl;
        }

        #endregion 更新通道列表

        #region 界面切换

        // 节点切换
        private void OnAdvTreeSelectedChange()
        {
            // Reselecting the node that is already current does nothing, so no selection commands
            // are sent again.
            NodeEx currNode = advTree1.SelectedNode as NodeEx;
            if (currNode == null)
                return;
            if (currNode == _currNode)
                return;
            _currNode = currNode;

            // RefreshCurrOrHistory runs with the new _currNode, before _currentClient may be
            // switched below.
            RefreshCurrOrHistory();

            NodeEx svrNode = LookForSvr(currNode.SvrIP);
            if (svrNode == null)
                return;
            // Moving to a node on another server swaps _currentClient from _dicClient, or to null
            // if the IP is not a key. The event is raised with that value, which may be null.
            if (_currentClient == null || _currentClient.SvrIP != svrNode.SvrIP)
            {
                if (_dicClient.ContainsKey(svrNode.SvrIP))
                    _currentClient = _dicClient[svrNode.SvrIP];
                else
                    _currentClient = null;
                SelectedServerNodeChangedEvent?.Invoke(_currentClient);
            }

            if (_currentClient != null)
            {
                if (currNode.NodeType == NodeEx.type.device)
                {
                    if (currNode.DeviceType == DevType.type.Combination)    //combmap里面用到group by，所以会有转化
                    {
                        // Grouping the combination map by RealDevID means each real device is
                        // selected once, using the node's RealDevType, after the old selection is
                        // cleared.
                        var map = _currentClient.LookForCombMap(currNode.DevID).GroupBy(table => table.RealDevID).Select(newTable => newTable);
                        _currentClient.SendDelSelectDev();
                        foreach (var g in map)
                        {
                            _currentClient.SendSelectDev(currNode.RealDevType, g.Key);
                        }
                    }
                    else
                    {
                        // The old selection is cleared first, so only this device stays selected
                        // on the server.
                        _currentClient.SendDelSelectDev();
                        _currentClient.SendSelectDev(_currNode.DeviceType, _currNode.DevID);

                        _currentClient.LookForChls(_currNode.DeviceType, _currNode.DevID);
                    }
                }
                else
                {
                    // Device-type and server nodes select a whole set of devices only with
                    // ShowAllChls. Otherwise no selection command is sent and the previous one
                    // stays.
                    if (_sysConfig.sysSet.ShowAllChls == true)
                    {
                        if (currNode.NodeType == NodeEx.type.deviceType)
                        {
                            _currentClient.SendDelSelectDev();
                            List<Device> listDev = _currentClient.LookForAllDev(currNode.DeviceType);
                            foreach (Device dev in listDev)
                            {
                                _currentClient.SendSelectDev(dev.DevType, dev.DevID);
                            }
                        }
                        else if (currNode.NodeType == NodeEx.type.server)
                        {
                            if (_miniCellWnd == null)
                            {
                                _currentClient.SendDelSelectDev();
                                List<Device> listDev = _currentClient.LookForAllDev(DevType.type.BTS4000);
                                foreach (Device dev in listDev)
                                {
                                    _currentClient.SendSelectDev(dev.DevType, dev.DevID);
                                }
                            }
                        }
                    }
                }
            }
            // Always rebuilds the view with bClearSelect true; UpdateChlView returns at once when
            // there is no client.
            UpdateChlView(true);

            // The backup window's button follows the current user's Backup permission on every
            // node change.
            if (_backupWnd != null)
                _backupWnd.EnableBackup = this.Allow(UserManager.type.Backup);
        }
        #endregion 界面切换

    }
}
