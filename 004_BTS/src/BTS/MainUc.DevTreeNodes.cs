/*
 * Builds and maintains the control's tree of servers, device-type groups, fixtures and devices,
 * and keeps one network client per server IP. InitSvr fills the top level, and AddDevice places
 * each device under a server, a type group or a fixture, depending on the start mode and the
 * fixture layout. The LookFor methods walk those same shapes to find nodes again. The shared state
 * is advTree1, _dicClient, _currentClient, _sysConfig and whichever of _miniCellWnd or
 * _MiniCellPlusWnd exists. AddDevice, GetFixIDByDev and LookForFixByDev must agree on whether
 * fixtures hang under devices or devices under fixtures. The online and offline handlers only
 * change the IsOnline flags of nodes already in the tree.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.AdvTree;
using MiniliteCell805.Global;
using MiniliteCell805;
using BTS.MiniCell352;
using System.Linq;
using Common.UcForProtocolAgreement;
using static Common.Step;
using DBC.AutoReadDBC;
using AutoLineLogistics.Static;
using Regedit;
using BTSCS;

namespace BTS
{
    public partial class MainUc : UserControl
    {
        #region 成员函数
        //初始化树型列表
        private void InitSvr()
        {
            // Clearing first lets InitSvr rebuild the tree from scratch. Clients already in
            // _dicClient are kept, so AddSvr reuses them and does not open a second connection for
            // the same IP.
            advTree1.Nodes.Clear();
            // In these modes each configured server IP gets its own top-level node and nothing
            // more is added here; devices arrive later through AddDevice.
            if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.normal ||
                _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.serverClient ||
                _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.neWorksUnPack ||
                _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.fttClient ||
                _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.autoLine_85 ||
                _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.autoLine_87)
            {
                for (int i = 0; i < _sysConfig.SvrList.Count; ++i)
                {
                    AddSvr(_sysConfig.SvrList[i]);
                }
                return;
            }

            // All other modes use one local node at 127.0.0.1. Fixtures are pre-created under it
            // only when each fixture has its own device. With OneZwjSomeFix set, AddDevice puts
            // fixtures beneath each device instead.
            NodeEx nodeSvr = AddSvr("127.0.0.1");
            if (null != _miniCellWnd)
            {
                // AddSvr has just run. If it created a client while none was current, that new
                // client is the one handed to the external window here.
                _miniCellWnd.Client = _currentClient;
                //将外部程序添加到树中
                advTree1.SelectedNode = nodeSvr;
                if (!_miniCellWnd.AutoLineConfig.OneZwjSomeFix)
                {
                    for (int i = 0; i < _miniCellWnd.AutoLineConfig.TotalFixCount; ++i)
                    {
                        AddFixture(nodeSvr, i + 1, 1);
                    }
                }
            }
            else if (null != _MiniCellPlusWnd)
            {
                _MiniCellPlusWnd.Client = _currentClient;
                //将外部程序添加到树中
                advTree1.SelectedNode = nodeSvr;
                if (!AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.OneZwjSomeFix)
                {
                    // Creates fixture IDs TotalMinFixID through TotalMaxFixID inclusive. With 3
                    // and 5, the loop runs i = 2, 3, 4 and adds fixtures 3, 4 and 5.
                    for (int i = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.TotalMinFixID - 1; i < AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.TotalMaxFixID; ++i)
                    {
                        AddFixture(nodeSvr, i + 1, 1);
                    }
                }
            }

            // The stored server list is reduced to the local address so that it matches the single
            // node created above.
            _sysConfig.SvrList.Clear();
            _sysConfig.SvrList.Add("127.0.0.1");
        }
        /// <summary>
        /// 增加服务器端(或本机程序)
        /// </summary>
        /// <param name="strIP"></param>
        private NodeEx AddSvr(string strIP)
        {
            //根据IP创建结点
            NodeEx nodeEx = new NodeEx();
            nodeEx.ExpandVisibility = eNodeExpandVisibility.Visible; //可显示展开图标                
            nodeEx.NodeType = NodeEx.type.service;
            nodeEx.SvrIP = strIP;

            //如果是第一结点，则将其展开
            if (advTree1.Nodes.Count == 0)
            {
                nodeEx.Expanded = true;
            }
            else
            {
                nodeEx.Expanded = false;
            }

            nodeEx.imageList = advTree1.ImageList;

            //如果之前有备注，则显示出来
            if (_sysConfig.DicSvrRemark.ContainsKey(strIP))
            {
                nodeEx.Remark = _sysConfig.DicSvrRemark[strIP];
            }

            nodeEx.Refresh();
            //将结点加入树列表中
            advTree1.Nodes.Add(nodeEx);


            // When type groups are shown, each server gets its UNKNOWN group up front, unless the
            // external auto-line window exists. AddDevType gives that group the combination-map
            // menu.
            if (_sysConfig.sysSet.ShowDevType && null == _miniCellWnd)
            {
                //增加柜
                AddDevType(nodeEx, Common.DevType.type.UNKNOWN);
            }

            //创建与服务器的连接
            if (_dicClient.ContainsKey(strIP))
            {
                // There is one client per IP. When a client exists, for example because InitSvr is
                // rebuilding the tree, the node is returned without a new connection and
                // RtCurveTime is not reapplied.
                return nodeEx;
            }
            // The new client is hooked to OnNetMsg and stored by IP. The first client created
            // while _currentClient is null becomes the current one.
            Network.Client onLine = new Network.Client(strIP, this, Common.Version.ClientVersion.VERSION_513, true);
            onLine.OnLineMsg += new Network.NetMsg(OnNetMsg);
            _dicClient[strIP] = onLine;
            if (null == _currentClient)
            {
                _currentClient = onLine;
            }
            onLine.RtCurveTime = (int)_sysConfig.sysSet.CurveTime;

            return nodeEx;
        }

        private NodeEx AddFixture(NodeEx nodeSvr, int nFixID, int nFixIDInDev)
        {
            // In autoLine_30 no fixture node is ever built, so every caller must handle a null
            // result.
            if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.autoLine_30)
            {
                return null;
            }
            NodeEx nodeEx = new NodeEx();

            nodeEx.ExpandVisibility = eNodeExpandVisibility.Visible; //可显示展开图标
            nodeEx.NodeType = NodeEx.type.fixture;
            // SvrIP is always the local address here; it is not copied from the parent node.
            nodeEx.SvrIP = "127.0.0.1";
            nodeEx.FixtureID = nFixID;
            // The start mode decides the fixture's remark. It may be the position inside the
            // device, a name produced by the auto-line window, a mapped number, or the plain ID.
            // Several branches also return null for IDs the window rejects.
            if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.autoLine_17 || Common.SystemSet.IsQHAutoProject(_sysConfig.sysSet.StartModee) || Common.SystemSet.IsL52AutoProject(_sysConfig.sysSet.StartModee) || Common.SystemSet.IsC2AutoProject(_sysConfig.sysSet.StartModee))
            {
                nodeEx.Remark = nFixIDInDev.ToString();
            }
            else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.autoLine_26 || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.autoLine_25)
            {
                if (!_miniCellWnd.AutoLinee.IsValid3PTFixID(nFixID))
                {
                    return null;
                }

                // The remark is the remainder by 6, so fixture 7 shows 1 and fixture 12 shows 0.
                nodeEx.Remark = (nFixID % 6).ToString();
            }
            else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.autoLine_18 || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.autoLine_24)
            {
                nodeEx.Remark = _miniCellWnd.GetMTWFixIDStr(nFixID);
            }
            else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.autoLine_20)
            {
                if (!_miniCellWnd.AutoLinee.IsValidTscFixID(nFixID))
                {
                    return null;
                }

                nodeEx.Remark = _miniCellWnd.GetTSC132FixIDStr(nFixID);
            }
            else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.autoLine_19)
            {
                if (!_miniCellWnd.AutoLinee.IsValidTscFixID(nFixID))
                {
                    return null;
                }

                nodeEx.Remark = _miniCellWnd.GetTSC432FixIDStr(nFixID);
            }
            else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.autoLine_32 || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.autoLine_31)
            {
                if (!_miniCellWnd.AutoLinee.IsValidTscFixID(nFixID))
                {
                    return null;
                }

                // nFixID is replaced only after FixtureID was set. Lookups by FixtureID therefore
                // still use the original ID, while the remark and the expansion check below use
                // the mapped value.
                nFixID = _miniCellWnd.AutoLinee.GetFTWFixID(nFixID);
                nodeEx.Remark = nFixID.ToString();
                nodeEx._laugtype = NodeEx.LaugType.fixture;
            }
            else if (Common.SystemSet.IsWX(_sysConfig.sysSet.StartModee))
            {
                // If the window or its config is absent in this mode, no remark is set.
                if (_miniCellWnd != null && _miniCellWnd.AutoLineConfig != null)
                {
                    // A -1 from Calculation shows the literal text enable. Otherwise a configured
                    // location name wins over the number, and _laugtype records which kind of text
                    // the remark holds.
                    if (_miniCellWnd.AutoLinee.Calculation(nFixID, 0) == -1)
                    {

                        nodeEx.Remark = "enable";
                        nodeEx._laugtype = NodeEx.LaugType.fixture;
                    }
                    else if (_miniCellWnd.AutoLineConfig.DicFixMapCellNew != null && _miniCellWnd.AutoLineConfig.DicFixMapCellNew.ContainsKey(nFixID))
                    {
                        nodeEx.Remark = _miniCellWnd.AutoLineConfig.DicFixMapCellNew[nFixID];
                        nodeEx._laugtype = NodeEx.LaugType.location;
                    }
                    else
                    {
                        nodeEx.Remark = nFixID.ToString();
                        nodeEx._laugtype = NodeEx.LaugType.fixture;
                    }
                }
            }
            else if (Common.SystemSet.IsPlus(_sysConfig.sysSet.StartModee))
            {
                nodeEx.Remark = AutoLineLogistics.Offer.Other.Other.GetFixNameRename(nFixID);
                nodeEx._laugtype = NodeEx.LaugType.fixture;
            }
            else
            {
                nodeEx.Remark = nFixID.ToString();
                nodeEx._laugtype = NodeEx.LaugType.fixture;
            }

            if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.autoLine_83)
            {
                // OvenNum splits the 1-based fixture ID by FixCountEachPlc. With 4 per PLC,
                // fixture 6 gives (5/4)+1 = 2 and (5%4)+1 = 2, so Cavity is followed by 2_2.
                nodeEx.OvenNum = Common.Resource.Resource.Cavity + (((nFixID - 1) / _miniCellWnd.AutoLineConfig.FixCountEachPlc) + 1).ToString() + "_" + (((nFixID - 1) % _miniCellWnd.AutoLineConfig.FixCountEachPlc) + 1).ToString();
            }

            // The online state is copied from the parent passed in, which is a server node or a
            // device node depending on the caller.
            nodeEx.IsOnline = nodeSvr.IsOnline;
            // GetFixIDByDev returns 0 when a device has no fixture. That catch-all fixture 0
            // starts collapsed, while real fixtures start expanded.
            if (nFixID != 0)
            {
                nodeEx.Expanded = true;
            }
            else
            {
                nodeEx.Expanded = false;
            }

            nodeEx.imageList = advTree1.ImageList;
            nodeEx.Refresh();
            // The node is attached before it is returned, so any non-null result is already in the
            // tree.
            nodeSvr.Nodes.Add(nodeEx);
            return nodeEx;
        }

        //寻找服务器端
        private NodeEx LookForSvr(string strIP)
        {
            // Only top-level nodes are compared. The first node whose IP matches is returned, or
            // null if none does.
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
        /// 获取服务器端
        /// </summary>
        /// <param name="strIP"></param>
        /// <returns></returns>
        public Network.Client LookForClient(string strIP)
        {
            // Returns null for any IP that AddSvr never registered.
            if (_dicClient.ContainsKey(strIP))
            {
                return _dicClient[strIP];
            }
            return null;
        }

        //服务器端上线
        private void OnSvrOnline(Network.NetEvent e)
        {
            Common.LogFile.LogHit(string.Format("服务器{0}上线", e.SvrIP));
            //连接上服务器 显示其他软件版本信息
            Common.MySql.GetSvrVersion(e.SvrIP, true);
            Common.MySql.GetSvrVersionStr(e.SvrIP,true);
            // Marks the server and its direct type-group and fixture children online. Device nodes
            // below them are not changed here.
            foreach (NodeEx node in advTree1.Nodes)
            {
                if (node.SvrIP == e.SvrIP)
                {
                    node.IsOnline = true;
                    node.Refresh();
                    foreach (NodeEx nodeT in node.Nodes)
                    {
                        if (nodeT.NodeType == NodeEx.type.deviceType || nodeT.NodeType == NodeEx.type.fixture)
                        {
                            nodeT.IsOnline = true;
                            nodeT.Refresh();
                        }
                    }
                }
            }

            // After a reconnect, the device the user had selected is selected on its server again.
            // This happens only when that node belongs to this server and a client exists for it.
            if (null != _currNode && _currNode.NodeType == NodeEx.type.device &&
                _currNode.SvrIP == e.SvrIP && _dicClient.ContainsKey(_currNode.SvrIP))
            {
                //重新选择下当前结点
                if (_currNode.DeviceType == Common.DevType.type.UNKNOWN)
                {
                    // A combined device of type UNKNOWN can span several real devices. Its
                    // combination map is grouped by RealDevID and one select is sent per distinct
                    // real device, all with the node's RealDevType. For example, entries on real
                    // devices 2, 2 and 5 send two selects, for 2 and for 5.
                    var tableComb = _dicClient[_currNode.SvrIP].LookForCombMap(_currNode.DevID);
                    var query = from table in tableComb
                        group table by table.RealDevID into newTable
                        select newTable;
                    foreach (var nameGroup in query)
                    {
                        _dicClient[_currNode.SvrIP].SendSelectDev(_currNode.RealDevType, (ushort)nameGroup.Key);
                    }
                }
                else
                {
                    _dicClient[_currNode.SvrIP].SendSelectDev(_currNode.DeviceType, _currNode.DevID);
                }
            }
        }

        //服务器端离线
        private void OnSvrOffline(Network.NetEvent e)
        {
            foreach (NodeEx node in advTree1.Nodes)
            {
                if (node.SvrIP == e.SvrIP)
                {
                    // Logging only on the change from online to offline keeps repeated offline
                    // events for one server from writing duplicate lines. Children are still reset
                    // each time.
                    if (node.IsOnline)
                    {
                        Common.LogFile.LogHit(string.Format("服务器{0}离线", e.SvrIP));
                        node.IsOnline = false;
                        node.Refresh();
                    }
                    // Two levels below the server are marked offline whatever their node type.
                    // This covers devices under type groups or fixtures, and fixtures under
                    // devices.
                    foreach (NodeEx nodeT in node.Nodes)
                    {
                        nodeT.IsOnline = false;
                        nodeT.Refresh();
                        foreach (NodeEx nodeL in nodeT.Nodes)
                        {
                            nodeL.IsOnline = false;
                            nodeL.Refresh();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 寻找IP对应的设备类型
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="devType"></param>
        /// <returns></returns>
        private NodeEx LookForDevType(string strIP, Common.DevType.type devType)
        {
            NodeEx nodeSvr = LookForSvr(strIP);
            if (null == nodeSvr)
            {
                return null;
            }

            // Only direct children of the server are checked, so a type group is found only when
            // ShowDevType placed it there.
            foreach (NodeEx node in nodeSvr.Nodes)
            {
                if (node.NodeType == NodeEx.type.deviceType && node.DeviceType == devType)
                {
                    return node;
                }
            }

            return null;
        }
        /// <summary>
        /// 寻找设备结点
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="devType"></param>
        /// <param name="sDevID"></param>
        /// <returns></returns>
        private NodeEx LookForDev(string strIP, Common.DevType.type devType, ushort sDevID)
        {
            NodeEx nodeSvr = LookForSvr(strIP);
            if (null == nodeSvr)
            {
                return null;
            }

            // Devices are found at two depths: inside a type group or fixture, or directly under
            // the server. AddDevice puts them under the server when fixtures hang under devices or
            // when no grouping is used.
            foreach (NodeEx node in nodeSvr.Nodes)
            {
                if (node.NodeType == NodeEx.type.deviceType || node.NodeType == NodeEx.type.fixture)
                {
                    foreach (NodeEx dev in node.Nodes)
                    {
                        if (dev.NodeType == NodeEx.type.device && dev.DeviceType == devType && dev.DevID == sDevID)
                        {
                            return dev;
                        }
                    }
                }
                else if (node.NodeType == NodeEx.type.device && node.DeviceType == devType && node.DevID == sDevID)
                {
                    return node;
                }
            }

            return null;
        }

        //寻找异常设备
        private NodeEx LookForAbnDev(string strIP, Common.DevType.type devType, ushort sDevID, uint nSocketID, bool bAdd)
        {
            // When bAdd is true, an offline node matches on type and ID alone, so a device that
            // comes back with a new socket reuses it. An online node must also have the same
            // SocketID. When bAdd is false, the match always needs type, ID and SocketID.
            NodeEx nodeSvr = LookForSvr(strIP);
            if (null == nodeSvr)
            {
                return null;
            }
            // Abnormal devices can sit inside a type group or directly under the server, and the
            // same matching rule applies at both depths.
            foreach (NodeEx nodeType in nodeSvr.Nodes)
            {
                if (nodeType.NodeType == NodeEx.type.deviceType)
                {
                    foreach (NodeEx node in nodeType.Nodes)
                    {
                        if (node.NodeType == NodeEx.type.AbnormalDev)
                        {
                            if (bAdd)//如果是增加异常设备，则要断线或是误读等都不能增加
                            {
                                if (!node.IsOnline)//如果节点不上线就判断模块号、设备号
                                {
                                    if (node.DeviceType == devType && node.DevID == sDevID)
                                    {
                                        return node;
                                    }
                                }
                                else//如果节点上线就判断模块号、设备号、端口号
                                {
                                    if (node.DeviceType == devType && node.DevID == sDevID && node.SocketID == nSocketID)
                                    {
                                        return node;
                                    }
                                }
                            }
                            else//不是增加异常设备，只能是从用户界面删除异常设备，则只要模块号、设备号、端口号相同就是要删除的节点
                            {
                                if (node.DeviceType == devType && node.DevID == sDevID && node.SocketID == nSocketID)
                                {
                                    return node;
                                }
                            }
                        }
                    }
                }
                else if (nodeType.NodeType == NodeEx.type.AbnormalDev)
                {
                    if (bAdd)//如果是增加异常设备，则要断线或是误读等都不能增加
                    {
                        if (!nodeType.IsOnline)
                        {
                            if (nodeType.DeviceType == devType && nodeType.DevID == sDevID)
                            {
                                return nodeType;
                            }
                        }
                        else
                        {
                            if (nodeType.DeviceType == devType && nodeType.DevID == sDevID && nodeType.SocketID == nSocketID)
                            {
                                return nodeType;
                            }
                        }
                    }
                    else
                    {
                        if (nodeType.DeviceType == devType && nodeType.DevID == sDevID && nodeType.SocketID == nSocketID)
                        {
                            return nodeType;
                        }
                    }
                }
            }

            return null;
        }

        //无夹具
        private NodeEx AddDevice(string strIP, Common.DevType.type devType, ushort sDevID)
        {
            #region 临时重装
            ushort sDevIDTemp = sDevID;
            #endregion
            // With HideRealDevID set, only combined devices of type UNKNOWN get a node. Real
            // devices return null, so callers must expect null.
            if (_sysConfig.sysSet.HideRealDevID && devType != Common.DevType.type.UNKNOWN)
            {
                //autoline中，只保留虚拟设备(组合通道设备)
                return null;
            }

            NodeEx nodeSvr = LookForSvr(strIP);
            if (null == nodeSvr)
            {
                return null;
            }

            //无夹具项目
            NodeEx nodeDev = new NodeEx();
            nodeDev = new NodeEx();
            nodeDev.ExpandVisibility = eNodeExpandVisibility.Visible; //可显示展开图标
            nodeDev.NodeType = NodeEx.type.device;
            nodeDev.SvrIP = strIP;
            nodeDev.DeviceType = devType;
            nodeDev.DevID = sDevIDTemp; 
            nodeDev.Expanded = false;
            nodeDev.imageList = advTree1.ImageList;
            nodeDev.AllowExpand = false; //不让它显示＋图标
            // Placement depends on which window exists. With _miniCellWnd, fixtures become
            // children or parents of the device by OneZwjSomeFix. With the Plus window, the
            // mapping list decides. With neither, the device goes under its server or type group.
            if (null != _miniCellWnd)
            {
                // The device remark is picked by start mode; in modes not listed below, no remark
                // is set here.
                if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.autoLine_19)
                {
                    nodeDev.Remark = _miniCellWnd.GetTSC432DevIDStr(sDevIDTemp) + "(" + sDevIDTemp.ToString() + ")";
                }
                else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.autoLine_17 ||
                    _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.autoLine_30 ||
                    _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.autoLine_36 ||
                    Common.SystemSet.IsQHAutoProject(_sysConfig.sysSet.StartModee) ||
                    Common.SystemSet.StartMode.autoLine_53 == _sysConfig.sysSet.StartModee ||
                    Common.SystemSet.StartMode.autoLine_67 == _sysConfig.sysSet.StartModee ||
                    Common.SystemSet.IsL52AutoProject(_sysConfig.sysSet.StartModee) ||
                    Common.SystemSet.IsC2AutoProject(_sysConfig.sysSet.StartModee))
                {
                    if (null != _miniCellWnd.AutoLinee)
                    {
                        string strName = string.Empty;
                        // The name lookup fills strName by reference, and the remark is set only
                        // when the lookup reports success.
                        if (_miniCellWnd.AutoLinee.GetResource_AB_DevIdToDevID(sDevIDTemp, ref strName))
                        {
                            nodeDev.Remark = strName;
                        }
                    }
                }
                else if (Common.SystemSet.IsLY3PtProj(_sysConfig.sysSet.StartModee))
                {
                    if (_miniCellWnd.AutoLineConfig.DictDevResource != null && _miniCellWnd.AutoLineConfig.DictDevResource.ContainsKey(sDevIDTemp))
                    {
                        nodeDev.Remark = _miniCellWnd.AutoLineConfig.DictDevResource[sDevIDTemp] + "(" + sDevIDTemp.ToString() + ")";
                    }  
                }
                if (_miniCellWnd.AutoLineConfig.OneZwjSomeFix)
                {
                    // Each device owns FixCountEachDev consecutive fixture IDs. With 4 per device,
                    // device 3 gets fixtures 9 to 12. The loop stops early for device IDs below
                    // StartDevID or once an ID passes TotalFixCount.
                    for (int nFixIDF = 0; nFixIDF < _miniCellWnd.AutoLineConfig.FixCountEachDev; ++nFixIDF)
                    {
                        if (sDevIDTemp < _miniCellWnd.AutoLineConfig.StartDevID)
                        {
                            break;
                        }
                        int nFixID = (sDevIDTemp - 1) * _miniCellWnd.AutoLineConfig.FixCountEachDev + nFixIDF + 1;
                        if (nFixID > _miniCellWnd.AutoLineConfig.TotalFixCount)
                        {
                            break;
                        }
                        // nFixIDF + 1 is the fixture's position inside the device, and some modes
                        // use it as the remark.
                        NodeEx nodeFix = AddFixture(nodeDev, nFixID, nFixIDF + 1);
                        if (null != nodeFix)
                        {
                            // Fixtures under a device carry its DevID and cannot expand. Refresh
                            // runs again because these properties change after AddFixture already
                            // refreshed.
                            nodeFix.DevID = nodeDev.DevID;
                            nodeFix.Expanded = false;
                            nodeFix.AllowExpand = false;
                            nodeFix.Refresh();
                        }
                    }
                    // A device becomes expandable only if at least one fixture was accepted;
                    // either way the device node goes directly under the server.
                    if (nodeDev.Nodes.Count > 0)
                    {
                        nodeDev.AllowExpand = true;
                        nodeDev.Expanded = true;
                        SortDevTree(nodeDev);
                    }
                    nodeSvr.Nodes.Add(nodeDev);
                }
                else
                {
                    // Here fixtures are the parents. The fixture for this device is looked up
                    // among the server's direct children and created on first use, so later
                    // devices with the same fixture ID join the same node.
                    NodeEx nodeFix = LookForFixByDev(strIP, devType, sDevIDTemp);
                    if (null == nodeFix)
                    {
                        int nFixID = GetFixIDByDev(devType, sDevIDTemp);
                        nodeFix = AddFixture(nodeSvr, nFixID, 1);
                        if (null != nodeFix)
                        {
                            SortDevTree(nodeFix);
                        }
                    }
                    // AddFixture returns null in autoLine_30 and in several modes for fixture IDs
                    // it rejects; in that case nodeFix is still null here and the device goes
                    // directly under the server.
                    if (null != nodeFix)
                    {
                        nodeFix.Nodes.Add(nodeDev);
                    }
                    else
                    {
                        nodeSvr.Nodes.Add(nodeDev);
                    }
                }
            }
            else if (null != _MiniCellPlusWnd)
            {
                // Plus mode uses the fixture–device mapping list instead of arithmetic. Each
                // mapping entry for this DevID becomes a fixture under the device, with
                // ExtensionName passed as its position.
                nodeDev.Remark = AutoLineLogistics.Offer.Other.Other.GetDevNameRename(sDevIDTemp);
                if (AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.OneZwjSomeFix)
                {
                    foreach (Common.AutoLinePlusConfig.ConfigInterface.FixDeviceMapping item in AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Where(f => f.DevID == sDevIDTemp))
                    {
                        NodeEx nodeFix = AddFixture(nodeDev, item.FixID, item.ExtensionName);
                        if (null != nodeFix)
                        {
                            nodeFix.DevID = nodeDev.DevID;
                            nodeFix.Expanded = false;
                            nodeFix.AllowExpand = false;
                            nodeFix.Refresh();
                        }
                    }

                    if (nodeDev.Nodes.Count > 0)
                    {
                        nodeDev.AllowExpand = true;
                        nodeDev.Expanded = true;
                        SortDevTree(nodeDev);
                    }
                    nodeSvr.Nodes.Add(nodeDev);
                }
                else
                {
                    // Same fixture-as-parent layout as above, with the fixture ID taken from the
                    // Plus mapping by GetFixIDByDev.
                    NodeEx nodeFix = LookForFixByDev(strIP, devType, sDevIDTemp);
                    if (null == nodeFix)
                    {
                        int nFixID = GetFixIDByDev(devType, sDevIDTemp);
                        nodeFix = AddFixture(nodeSvr, nFixID, 1);
                        if (null != nodeFix)
                        {
                            SortDevTree(nodeFix);
                        }
                    }
                    if (null != nodeFix)
                    {
                        nodeFix.Nodes.Add(nodeDev);
                    }
                    else
                    {
                        nodeSvr.Nodes.Add(nodeDev);
                    }
                }
            }
            else
            {
                // Saved user remarks are keyed by IP, type and ID joined with underscores, and
                // they are not applied in auto-line modes.
                string strKey = string.Format("{0}_{1}_{2}", strIP, devType, sDevID);
                if (!Common.SystemSet.IsAutoLineStartMode(_sysConfig.sysSet.StartModee) && _sysConfig.DicDevRemark.ContainsKey(strKey))
                {
                    nodeDev.Remark = _sysConfig.DicDevRemark[strKey];
                }

                if (_sysConfig.sysSet.ShowDevType)
                {
                    // AddDevType returns the existing group or creates one, so the device always
                    // gets a group parent here.
                    AddDevType(nodeSvr, devType).Nodes.Add(nodeDev);
                }
                else
                {
                    nodeSvr.Nodes.Add(nodeDev);
                }
            }

            if (_sysConfig.sysSet.StartModee == (Common.SystemSet.StartMode)2 ||
                _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.singleOvenADC ||
                _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.autoLine_68 ||
                _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.autoLine_61)
            {
                // Only these start modes record the computer name on the device node.
                nodeDev.ComputerName = Common.ComputerName.GetTSCComName();
            }

            nodeDev.Refresh();
            return nodeDev;
        }
        /// <summary>
        /// 增加显示设备类型
        /// </summary>
        /// <param name="nodeSvr"></param>
        /// <param name="devType"></param>
        /// <returns>设备类型结点</returns>
        private NodeEx AddDevType(NodeEx nodeSvr, Common.DevType.type devType)
        {
            NodeEx nodeType = null;
            //找设备类型
            foreach (NodeEx node in nodeSvr.Nodes)
            {
                // The first direct child with the same DeviceType is reused, whatever its node
                // type.
                if (node.DeviceType == devType)
                {
                    nodeType = node;
                    break;
                }
            }

            //如果设备类型不存在，则增加
            if (null == nodeType)
            {
                nodeType = new NodeEx();
                nodeType.ExpandVisibility = eNodeExpandVisibility.Visible; //可显示展开图标
                nodeType.NodeType = NodeEx.type.deviceType;
                nodeType.SvrIP = nodeSvr.SvrIP;
                nodeType.DeviceType = devType;
                nodeType.Expanded = true;
                nodeType.imageList = advTree1.ImageList;
                nodeType.IsOnline = nodeSvr.IsOnline;
                nodeType.Refresh();

                nodeSvr.Nodes.Add(nodeType);

                if (devType == Common.DevType.type.UNKNOWN)
                {
                    //动态组合图才加菜单
                    nodeType.ContextMenu = contextMenuStripCombMap;
                }

                SortDevTree(nodeType);
            }
            return nodeType;
        }

        //寻找夹具 
        private NodeEx LookForFix(string strIP, int nFixID)
        {
            NodeEx nodeSvr = LookForSvr(strIP);
            return LookForFix(nodeSvr, nFixID);
        }

        //寻找夹具 
        private NodeEx LookForFix(NodeEx nodeParent, int nFixID)
        {
            // Searches depth-first. Each non-fixture child is searched recursively before the loop
            // moves on, so fixtures under devices or type groups are found too. Fixture nodes
            // themselves are not searched inside.
            foreach (NodeEx node in nodeParent.Nodes)
            {
                if (node.NodeType != NodeEx.type.fixture)
                {
                    NodeEx nodeFix = LookForFix(node, nFixID);
                    if (null != nodeFix)
                    {
                        return nodeFix;
                    }

                    continue;
                }
                if (node.FixtureID == nFixID)
                {
                    return node;
                }
            }
            return null;
        }

        /// <summary>
        /// 根据从机状态寻找夹具结点
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="devType"></param>
        /// <param name="sDevID"></param>
        /// <returns></returns>
        private NodeEx LookForFixByDev(string strIP, Common.DevType.type devType, ushort sDevID)
        {
            NodeEx nodeSvr = LookForSvr(strIP);
            int nFixID = GetFixIDByDev(devType, sDevID);
            // Only fixtures directly under the server are checked, which is the layout AddDevice
            // builds when fixtures are parents. A device without a fixture maps to ID 0 and so
            // finds the shared fixture-0 node.
            foreach (NodeEx node in nodeSvr.Nodes)
            {
                if (node.NodeType == NodeEx.type.fixture && node.FixtureID == nFixID)
                {
                    return node;
                }
            }

            return null;
        }
        /// <summary>
        /// 根据夹具结点寻找对应设备
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="nFixID"></param>
        /// <returns></returns>
        private List<NodeEx> LookForDevByFix(string strIP, int nFixID)
        {
            List<NodeEx> nodelst = new List<NodeEx>();
            NodeEx nodeSvr = LookForSvr(strIP);
            foreach (NodeEx node in nodeSvr.Nodes)
            {
                // Returns the children of the first matching fixture, or an empty list when no
                // fixture matches.
                if (node.NodeType != NodeEx.type.fixture || node.FixtureID != nFixID)
                {
                    continue;
                }
                foreach (NodeEx nodex in node.Nodes)
                {
                    nodelst.Add(nodex);
                }
                break;
            }

            return nodelst;
        }

        /// <summary>
        /// 寻找夹具状态(这里要解释下 其实也有两类结点，夹具结点和设备类型结点，而夹具结点中又是设备结点，比较特殊)
        /// </summary>
        /// <param name="chl"></param>
        /// <returns></returns>
        public Common.AutoLinePlusConfig.FixStatusPlus LookForFixStatus_Plus(Common.Channel chl)
        {
            if (null == _MiniCellPlusWnd)
            {
                return null;
            }

            //找出设备ID对应的UnitID
            var query = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Where(f => f.DevID == chl.DevID);

            // A device with no mapping entry has no status, and only the first mapping entry for
            // the device is used below.
            if (query.Count() < 1)
            {
                return null;
            }

            if (AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.OneZwjSomeFix)
            {
                //找出UnitID, ChlID对应的FixID
                var query1 = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.ListFixtureConfig.Where(f => f.UnitID == chl.UnitID && f.ChlID == chl.ChlID);
                if (query1.Count() < 1)
                {
                    return null;
                }

                // Both FixIDs are 1-based, so subtracting 2 gives a zero-based index. Mapping
                // FixID 5 and channel FixID 2 read element 5, which is fixture 6.
                int nFixIDSub = query.ToList()[0].FixID + query1.ToList()[0].FixID - 2;
                if (nFixIDSub < 0)
                {
                    return null;
                }

                return AutoLineLogistics.Static.ConfigVariable.Instance.ListFixStatusPlus[nFixIDSub];
            }
            else
            {
                // With one fixture per device, the first mapping entry's FixID minus 1 is the
                // index, so FixID 3 reads element 2.
                int nFixIDSub = query.ToList()[0].FixID - 1;

                return AutoLineLogistics.Static.ConfigVariable.Instance.ListFixStatusPlus[nFixIDSub];
            }
        }

        /// <summary>
        /// 寻找夹具状态(这里要解释下 其实也有两类结点，夹具结点和设备类型结点，而夹具结点中又是设备结点，比较特殊)
        /// </summary>
        /// <param name="chl"></param>
        /// <returns></returns>
        public AutoLine.FixtureStatus LookForFixStatus(Common.Channel chl)
        {
            if (null == _miniCellWnd)
            {
                return null;
            }
            //扩展柜种类不同
            if (_miniCellWnd.DeviceType != chl.DevType)
            {
                return null;
            }
            //设备号超限
            if (chl.DevID > _miniCellWnd.AutoLineConfig.TotalDevCount)
            {
                return null;
            }

            int nFixIDSub = 0;
            if (_miniCellWnd.AutoLineConfig.OneZwjSomeFix)//一柜多夹具
            {
                AutoLine.FixtureConfig fixtureConfig = null;
                foreach (AutoLine.FixtureConfig fixture in _miniCellWnd.AutoLineConfig.ListFixtureConfig)
                {
                    if (fixture.UnitID == chl.UnitID && fixture.ChlID == chl.ChlID)
                    {
                        fixtureConfig = fixture;
                        break;
                    }
                }
                //找不到对应通道
                if (null == fixtureConfig)
                {
                    return null;
                }
                // The status list is laid out device by device. With 4 fixtures per device, a
                // channel on device 3 with config FixID 2 gives (3-1)*4 + 2 - 1 = 9.
                nFixIDSub = (chl.DevID - 1) * _miniCellWnd.AutoLineConfig.FixCountEachDev;
                nFixIDSub += fixtureConfig.FixID - 1;
                // An index past the end of the status list returns null.
                if (nFixIDSub < _miniCellWnd.ListFixStatus.Count)
                {
                    return _miniCellWnd.ListFixStatus[nFixIDSub];
                }
            }
            else
            {
                // autoLine_50 reads the status of the first fixture configured for the device. If
                // none is configured, it falls through to the GetFixID path below.
                if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.autoLine_50)
                {
                    var query = _miniCellWnd.AutoLineConfig.ListFixtureConfig.Where(f => f.DevID == chl.DevID);
                    if (query.Count() > 0)
                    {
                        nFixIDSub = query.ToList()[0].FixID - 1;
                        return _miniCellWnd.ListFixStatus[nFixIDSub];
                    }
                }
                // 一夹具一设备
                nFixIDSub = _miniCellWnd.AutoLineConfig.GetFixID(chl.DevID);
                if (nFixIDSub < _miniCellWnd.ListFixStatus.Count)
                {
                    return _miniCellWnd.ListFixStatus[nFixIDSub];
                }
            }

            return null;
        }

        /// <summary>
        /// 根据设备返回对应夹具号
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="sDevID"></param>
        /// <returns></returns>
        private int GetFixIDByDev(Common.DevType.type devType, ushort sDevID)
        {
            // A result of 0 means the device has no fixture. It is returned for another device
            // type, for OneZwjSomeFix layouts where fixtures hang under devices, when no config
            // entry matches, and when neither window exists.
            if (null != _miniCellWnd)
            {
                if (devType != _miniCellWnd.DeviceType)
                {
                    return 0;
                }
                if (_miniCellWnd.AutoLineConfig.OneZwjSomeFix)
                {
                    return 0;
                }
                // Whole-fixture configs take the first fixture entry for the device. Otherwise
                // GetFixID plus 1 is the fixture ID, and it is rejected when it exceeds
                // TotalFixCount.
                if (Common.SystemSet.IsAutoLineChlConfigWholeFixture(_sysConfig.sysSet.StartModee))
                {
                    var query = _miniCellWnd.AutoLineConfig.ListFixtureConfig.Where(f => f.DevID == sDevID);
                    if (query.Count() < 1)
                    {
                        return 0;
                    }
                    return query.ToList()[0].FixID;
                }
                else
                {
                    int nFixID = _miniCellWnd.AutoLineConfig.GetFixID(sDevID) + 1;
                    if (nFixID > _miniCellWnd.AutoLineConfig.TotalFixCount)
                    {
                        return 0;
                    }
                    return nFixID;
                }
                
            }
            else if (null != _MiniCellPlusWnd)
            {
                if (devType != _MiniCellPlusWnd.DeviceType)
                {
                    return 0;
                }
                if (AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.OneZwjSomeFix)
                {
                    return 0;
                }
                // In the Plus mapping, the first entry for the device supplies the fixture ID.
                var query = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Where(f => f.DevID == sDevID);
                if (query.Count() < 1)
                {
                    return 0;
                }
                return query.ToList()[0].FixID;
            }
            else
            {
                return 0;
            }
        }
        #endregion
    }
}
