/*
 * Drives the device tree: node expand, collapse and click handlers, the tree's context menu, and
 * the actions behind its items. When the menu opens, the selected NodeEx is checked once and each
 * menu item's visibility, enabled state and tooltip are set. These depend on the node type, online
 * state, device type, the configured start mode in _sysConfig, user rights via Allow and, for
 * firmware updates, whether a MiniCell fixture is running. The click handlers add or remove
 * servers and delete offline devices. They also create or edit combDev ("super map") channel
 * mappings, which are logged with Common.LogAction and sent to the server through _currentClient.
 * The delete and mapping handlers act on _currNode, while the menu state is built from
 * advTree1.SelectedNode.
 */
using BTS.ChlMap;
using Network;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BTS
{
    partial class MainFrame
    {
        /// <summary>
        /// Collapse and expand both call Refresh on nodes whose AllowExpand is set, so such a
        /// node's content is re-read each time it is opened or closed.
        /// </summary>
        private void OnNodeCollapse(DevComponents.AdvTree.AdvTreeNodeEventArgs e)
        {
            NodeEx tag = e.Node as NodeEx;
            if (tag == null || !tag.AllowExpand)
                return;             //只有需要更新状态的节点才需要自动展开和合起动作

            tag.Refresh();
        }
        /// <summary>
        /// Mirror of OnNodeCollapse; nodes that are not NodeEx, or don't allow expansion, are left
        /// to the tree's default behaviour.
        /// </summary>
        private void OnNodeExpand(DevComponents.AdvTree.AdvTreeNodeEventArgs e)
        {
            NodeEx tag = e.Node as NodeEx;
            if (tag == null || !tag.AllowExpand)
                return;             //只有需要更新状态的节点才需要自动展开和合起动作

            tag.Refresh();

        }
        private void OnNodeClick(DevComponents.AdvTree.TreeNodeMouseEventArgs e)
        {
            NodeEx tag = e.Node as NodeEx;
            if (tag == null || !tag.AllowExpand)
                return;             //只有需要更新状态的节点才需要自动展开和合起动作

            // Start from the node's full bounds and keep only a strip as wide as one online-state
            // icon at its left edge.
            RectangleF rc = tag.Bounds;
            /// + 图标区域为宽度，防止因为图标在左端导致节点已收拢，+状态下再点击节点区域而导致节点闪烁一下的问题
            rc.Width = imageListOnline.ImageSize.Width;

            // Only a click inside that icon strip toggles Expanded; a click on the node's text
            // falls through without changing its expansion here.
            if (rc.Contains(e.X, e.Y))
            {
                tag.Expanded = !tag.Expanded;
            }
        }

        /// <summary>
        /// Builds the context menu state for the selected tree node. Nodes other than Svr, device
        /// or AbnormalDev cancel the menu outright. A null selection passes this guard, and each
        /// helper below then handles null on its own.
        /// </summary>
        private void OnContextMenuStripDevTreeOpening(CancelEventArgs e)
        {
            try
            {
                NodeEx selectedNode = advTree1.SelectedNode as NodeEx;
                //不是设备节点，直接隐藏 
                if (selectedNode != null && selectedNode.NodeType != NodeEx.type.Svr && selectedNode.NodeType != NodeEx.type.device && selectedNode.NodeType != NodeEx.type.AbnormalDev)
                {
                    // Cancelling stops the menu from showing at all, so no item state is computed
                    // for such nodes.
                    e.Cancel = true;
                    return;
                }

                // Each OnOpening call below writes only its own menu items from the same node, so
                // their order does not change the result.
                OnOpeningAddSvr(selectedNode);
                OnOpeningDelSvr(selectedNode);
                OnOpeningDelOfflineDev(selectedNode);
                OnOpeningDelAllOfflineDev(selectedNode);
                OnOpeningUpdateZwjAll(selectedNode);
                OnOpeningModifyRemark(selectedNode);
                OnOpeningRestartZwj(selectedNode);
                OnOpeningUpdateXwjAll(selectedNode);
                OnOpeningViewZwjXwj(selectedNode);
                OnOpeningClearAlarm(selectedNode);
                OnOpeningVersion(selectedNode);
                OnOpeningModifyCombMap(selectedNode);

                OnOpeningViewMESBind(selectedNode);
                OnOpeningViewDevManager(selectedNode);
                OnOpeningViewSvrConfig(selectedNode);
                OnOpeningDevVerManager(selectedNode);

            }
            catch (Exception ex)
            {
                // An exception is only logged and the menu still opens. Items set before the
                // failure keep their new state; later items keep whatever state they had from the
                // previous opening.
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The two "Ex" update items follow only the global UpdateConfig switch and ignore the
        /// node, including a null node.
        /// </summary>
        void OnOpeningDevVerManager(NodeEx node)
        {
            if (Common.SysSet.UpdateConfig.Instance.IsEnabled)
            {
                StripMenuItemUpdateZwjEx.Visible = true;
                StripMenuItemUpdateXwjEx.Visible = true;
            }
            else
            {
                StripMenuItemUpdateZwjEx.Visible = false;
                StripMenuItemUpdateXwjEx.Visible = false;
            }
        }
        /// <summary>
        /// The add-server item is shown only on a server node, and only when the start mode is
        /// neither an AutoLine mode nor the Quavilor mode. Its Enabled state is never set here.
        /// </summary>
        void OnOpeningAddSvr(NodeEx node)
        {
            if (node == null)
            {  //找不到节点信息，直接隐藏
                StripMenuItemAddSvr.Visible = false;
                return;
            }
            //不是服务器节点， 直接隐藏
            if (node.NodeType != NodeEx.type.Svr)
            {
                StripMenuItemAddSvr.Visible = false;
                return;
            }

            //测试模式AutoLine模式下，此菜单被禁止
            if (Common.SystemSet.IsAutoLineStartMode(_sysConfig.sysSet.StartModee) || Common.SystemSet.IsQuavilor(_sysConfig.sysSet.StartModee))
            {
                StripMenuItemAddSvr.Visible = false;
                return;
            }
            StripMenuItemAddSvr.Visible = true;
        }

        /// <summary>
        /// Same visibility rules as OnOpeningAddSvr. Past those checks it also decides Enabled from
        /// how many top-level server nodes the tree holds.
        /// </summary>
        void OnOpeningDelSvr(NodeEx node)
        {
            if (node == null)
            {  //找不到节点信息，直接隐藏
                StripMenuItemDelSvr.Visible = false;
                return;
            }
            //不是服务器节点， 直接隐藏
            if (node.NodeType != NodeEx.type.Svr)
            {
                StripMenuItemDelSvr.Visible = false;
                return;
            }

            //测试模式AutoLine模式下，此菜单被禁止
            if (Common.SystemSet.IsAutoLineStartMode(_sysConfig.sysSet.StartModee) || Common.SystemSet.IsQuavilor(_sysConfig.sysSet.StartModee))
            {
                StripMenuItemDelSvr.Visible = false;
                return;
            }
            StripMenuItemDelSvr.Visible = true;

            //防止删除所有服务器，导致程序没节点显示
            if (advTree1.Nodes.Count > 1)
                StripMenuItemDelSvr.Enabled = true;
            else
                StripMenuItemDelSvr.Enabled = false;
        }
        /// <summary>
        /// The delete item appears on device and abnormal-device nodes. A combDev node skips the
        /// online check and needs the DelVirMap right. Any other device must be offline and needs
        /// the DelOfflineDev right. For example, an online combDev with DelVirMap is enabled, while
        /// an online ordinary device is always disabled.
        /// </summary>
        void OnOpeningDelOfflineDev(NodeEx node)
        {
            //找不到节点信息，直接隐藏
            if (node == null)
            {
                StripMenuItemDelOfflineDev.Visible = false;
                return;
            }
            //不是设备节点， 直接隐藏
            if (node.NodeType != NodeEx.type.device && node.NodeType != NodeEx.type.AbnormalDev)
            {
                StripMenuItemDelOfflineDev.Visible = false;
                return;
            }
            StripMenuItemDelOfflineDev.Visible = true;

            //在线狀態，菜單禁止
            if (node.IsOnline && node.DeviceType != Common.DevType.type.combDev)
            {
                StripMenuItemDelOfflineDev.Enabled = false;
                return;
            }

            //超级映射设备
            if (node.DeviceType == Common.DevType.type.combDev)
                StripMenuItemDelOfflineDev.Enabled = Allow(UserManager.type.DelVirMap);
            else
                StripMenuItemDelOfflineDev.Enabled = Allow(UserManager.type.DelOfflineDev);
        }
        /// <summary>
        /// The bulk delete of offline devices is hidden on combDev nodes. Elsewhere it is enabled
        /// purely by the DelOfflineDev right, whatever the clicked node's online state.
        /// </summary>
        void OnOpeningDelAllOfflineDev(NodeEx node)
        {
            //找不到节点信息，直接隐藏
            if (node == null)
            {
                StripMenuItemDelAllOfflineDev.Visible = false;
                return;
            }
            //不是设备节点， 直接隐藏
            if (node.NodeType != NodeEx.type.device && node.NodeType != NodeEx.type.AbnormalDev)
            {
                StripMenuItemDelAllOfflineDev.Visible = false;
                return;
            }

            //不适用于超级映射通道
            if (node.DeviceType == Common.DevType.type.combDev)
            {
                StripMenuItemDelAllOfflineDev.Visible = false;
                return;
            }

            StripMenuItemDelAllOfflineDev.Visible = true;

            StripMenuItemDelAllOfflineDev.Enabled = Allow(UserManager.type.DelOfflineDev);
        }

        /// <summary>
        /// 判断MiniCell分站分档是否运行
        /// </summary>
        /// <param name="strMsg"></param>
        /// <returns></returns>
        bool IsMiniCellFixRunning(Common.DevType.type devType, ushort sDevID, out string strMsg)
        {
            // strMsg is always assigned, so callers get an empty string on every false path.
            strMsg = string.Empty;
            //开启状态：出货检
            if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.OutboundInspection)
            {
                strMsg = Common.Resource.Resource.Inquire;
                return true;
            }

            //AutoLine
            if (_miniCellWnd != null)
            {
                //做限制
                if (devType != _miniCellWnd.DeviceType)
                    return false;

                //判断运行状态: Searching
                if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.Searching)
                    return false;

                //开启状态：测试
                if (_miniCellWnd.AutoLineConfig.OneZwjSomeFix)
                {
                    //某个通道的起始ID
                    int fixID = (sDevID - 1) * _miniCellWnd.AutoLineConfig.FixCountEachDev;
                    int fixCount = _miniCellWnd.AutoLineConfig.FixCountEachDev;
                    //开启状态：测试
                    if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.Test && sDevID % _miniCellWnd.AutoLineConfig.DevCountEachPlc == 0)
                    {
                        // In Test mode, the last device of each PLC group (sDevID a multiple of
                        // DevCountEachPlc, e.g. 6 with DevCountEachPlc = 3) owns
                        // LastZwjFixCountInPlc slots instead of the usual count.
                        fixCount = _miniCellWnd.AutoLineConfig.LastZwjFixCountInPlc;
                    }

                    // The first slot found with Modee 0 ends the search with true. A block running
                    // past the end of ListFixStatus is cut short at the list's end.
                    for (int i = 0; i < fixCount; i++)
                    {
                        //防止数组越界
                        if (fixID + i >= _miniCellWnd.ListFixStatus.Count)
                            break;
                        if (_miniCellWnd.ListFixStatus[fixID + i].Modee == 0)
                        {
                            strMsg = Common.Resource.Resource.ExistProductionMode;
                            return true;
                        }
                    }
                }
                else
                {
                    // With one fixture per device, the slot index comes from GetFixID. An index
                    // beyond the status list means the device is not treated as running.
                    int fixID = _miniCellWnd.AutoLineConfig.GetFixID(sDevID);

                    //防止数组越界
                    if (fixID >= _miniCellWnd.ListFixStatus.Count)
                        return false;

                    if (_miniCellWnd.ListFixStatus[fixID].Modee == 0)
                    {
                        strMsg = Common.Resource.Resource.ExistProductionMode;
                        return true;
                    }
                }
            }
            //AutoLinePlus
            else if (_MiniCellPlusWnd != null)
            {
                //做限制
                if (devType != AutoLineLogistics.Static.ConfigVariable.Instance.devType)
                    return false;

                // Every fixture mapped to this device ID is checked. FixID is treated as 1-based,
                // hence the -1 when indexing ListFixStatusPlus.
                var fixIds = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Where(fs => fs.DevId == sDevID);
                foreach (var item in fixIds)
                {
                    if (AutoLineLogistics.Static.ConfigVariable.Instance.ListFixStatusPlus[item.FixID - 1].Modee == 0)
                    {
                        strMsg = Common.Resource.Resource.ExistProductionMode;
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Main-board update items appear only on device nodes (not AbnormalDev) that are not
        /// combDev. Offline or unpermitted nodes return early with a reason tooltip. Only an
        /// online, permitted node reaches the MiniCell fixture check.
        /// </summary>
        void OnOpeningUpdateZwjAll(NodeEx node)
        {
            //找不到节点信息，直接隐藏
            if (node == null)
            {
                StripMenuItemUpdateZwjAll.Visible = false;
                StripMenuItemUpdateZwj3X.Visible = false;
            }
            //不是设备节点， 直接隐藏
            else if (node.NodeType != NodeEx.type.device)
            {
                StripMenuItemUpdateZwjAll.Visible = false;
                StripMenuItemUpdateZwj3X.Visible = false;
            }
            else if (node.DeviceType == Common.DevType.type.combDev)//合成子程序不支持此功能
            {
                StripMenuItemUpdateZwj3X.Visible = false;
                StripMenuItemUpdateZwjAll.Visible = false;
            }
            else
            {
                StripMenuItemUpdateZwjAll.Visible = true;
                if (node.IsOnline)
                {
                    //升級4S2X設備到3X
                    if (node.DeviceType == Common.DevType.type.DualCh && node.DevVer.IndexOf("4S_2") == 0)
                    {
                        if (Common.TestSimuIni.EnableUpgrade2Xto3X())
                        {
                            StripMenuItemUpdateZwj3X.Visible = true;
                        }
                        else
                        {
                            StripMenuItemUpdateZwj3X.Visible = false;
                        }
                    }
                    else
                    {
                        StripMenuItemUpdateZwj3X.Visible = false;
                    }


                    if (Allow(UserManager.type.UpdateZwj))
                    {
                        StripMenuItemUpdateZwjAll.Enabled = true;
                        StripMenuItemUpdateZwj3X.Enabled = true;
                    }
                    else
                    {
                        StripMenuItemUpdateZwjAll.Enabled = false;
                        StripMenuItemUpdateZwjAll.ToolTipText = Common.Resource.Resource.noPopedom;
                        StripMenuItemUpdateZwj3X.Enabled = false;
                        StripMenuItemUpdateZwj3X.ToolTipText = Common.Resource.Resource.noPopedom;
                        // Returning here skips the fixture check, so the no-permission tooltip is
                        // the one the user sees.
                        return;
                    }
                }
                else
                {
                    StripMenuItemUpdateZwjAll.Enabled = false;
                    StripMenuItemUpdateZwjAll.ToolTipText = Common.Resource.Resource.offline;
                    StripMenuItemUpdateZwj3X.Visible = false;
                    return;
                }
                //判断MIniCell分档状态
                string strMsg;
                // Only the UpdateZwjAll item is blocked by a running fixture. The 3X item keeps
                // the Enabled value set above.
                if (IsMiniCellFixRunning(node.DeviceType, node.DevID, out strMsg))
                {
                    StripMenuItemUpdateZwjAll.Enabled = false;
                    StripMenuItemUpdateZwjAll.ToolTipText = strMsg;
                }
                else
                {
                    // The tooltip is cleared on this path so that an earlier offline or fixture
                    // message does not linger.
                    StripMenuItemUpdateZwjAll.ToolTipText = "";
                }
            }
        }

        /// <summary>
        /// Remark editing is hidden in AutoLine start modes; Quavilor mode is not checked here. It
        /// is shown for server and device nodes, and enabled by the DevRemark right with a matching
        /// tooltip.
        /// </summary>
        void OnOpeningModifyRemark(NodeEx node)
        {
            //找不到节点信息，直接隐藏
            if (node == null)
            {
                MenuItemModifyRemark.Visible = false;
                return;
            }

            if (Common.SystemSet.IsAutoLineStartMode(_sysConfig.sysSet.StartModee))
            {
                MenuItemModifyRemark.Visible = false;
                return;
            }

            if (node.NodeType == NodeEx.type.Svr || node.NodeType == NodeEx.type.device)
            {
                MenuItemModifyRemark.Visible = true;
            }
            else
            {
                MenuItemModifyRemark.Visible = false;
                return;
            }
            bool bEnabled = Allow(UserManager.type.DevRemark);
            MenuItemModifyRemark.Enabled = bEnabled;
            if (bEnabled)
            {
                MenuItemModifyRemark.ToolTipText = "";
            }
            else
            {
                MenuItemModifyRemark.ToolTipText = Common.Resource.Resource.noPopedom;
            }
        }
        /// <summary>
        /// The restore item is enabled only for an online device with the RestoreZwjStatus right. A
        /// running fixture then disables it again. The tooltip is written only when that check
        /// reports running.
        /// </summary>
        void OnOpeningRestoreZwjStatus(NodeEx node)
        {
            if (node == null)
            {  //找不到节点信息，直接隐藏
                StripMenuItemRestoreZwjStatus.Visible = false;
                return;
            }
            //不是设备节点， 直接隐藏
            if (node.NodeType != NodeEx.type.device)
            {
                StripMenuItemRestoreZwjStatus.Visible = false;
                return;
            }
            else
            {
                StripMenuItemRestoreZwjStatus.Visible = true;
                if (node.IsOnline)
                {
                    StripMenuItemRestoreZwjStatus.Enabled = Allow(UserManager.type.RestoreZwjStatus);
                }
                else
                {
                    StripMenuItemRestoreZwjStatus.Enabled = false;
                }

                //判断MIniCell分档状态
                string strMsg;
                if (IsMiniCellFixRunning(node.DeviceType, node.DevID, out strMsg))
                {
                    StripMenuItemRestoreZwjStatus.Enabled = false;
                    StripMenuItemRestoreZwjStatus.ToolTipText = strMsg;
                }
            }
        }

        /// <summary>
        /// Restart is offered on ordinary device nodes only, not combDev. It is enabled when the
        /// device is online and the user holds the RestartZwj right.
        /// </summary>
        void OnOpeningRestartZwj(NodeEx node)
        {
            if (node == null)
            {  //找不到节点信息，直接隐藏
                StripMenuItemRestartZwj.Visible = false;
                return;
            }
            //不是设备节点， 直接隐藏
            if (node.NodeType != NodeEx.type.device)
            {
                StripMenuItemRestartZwj.Visible = false;
                return;
            }

            //超级映射节点
            if (node.DeviceType == Common.DevType.type.combDev)
            {
                StripMenuItemRestartZwj.Visible = false;
                return;
            }
            StripMenuItemRestartZwj.Visible = true;
            if (node.IsOnline)
            {
                StripMenuItemRestartZwj.Enabled = Allow(UserManager.type.RestartZwj);
            }
            else
            {
                StripMenuItemRestartZwj.Enabled = false;
            }
        }
        /// <summary>
        /// Same pattern as the main-board update, for the sub-board (Xwj) firmware. combDev is
        /// excluded, offline or unpermitted nodes return early with a tooltip, and the fixture
        /// check runs last.
        /// </summary>
        void OnOpeningUpdateXwjAll(NodeEx node)
        {
            //找不到节点信息，直接隐藏
            if (node == null)
            {
                StripMenuItemUpdateXwjAll.Visible = false;
                return;
            }
            //不是设备节点， 直接隐藏
            else if (node.NodeType != NodeEx.type.device)
            {
                StripMenuItemUpdateXwjAll.Visible = false;
                return;
            }
            else if (node.DeviceType == Common.DevType.type.combDev)
            {
                StripMenuItemUpdateXwjAll.Visible = false;
                return;
            }
            else
            {
                StripMenuItemUpdateXwjAll.Visible = true;
                if (node.IsOnline)
                {
                    if (Allow(UserManager.type.UpDateXwj))
                    {
                        StripMenuItemUpdateXwjAll.Enabled = true;
                    }
                    else
                    {
                        StripMenuItemUpdateXwjAll.Enabled = false;
                        StripMenuItemUpdateXwjAll.ToolTipText = Common.Resource.Resource.noPopedom;
                        return;
                    }
                }
                else
                {
                    StripMenuItemUpdateXwjAll.Enabled = false;
                    StripMenuItemUpdateXwjAll.ToolTipText = Common.Resource.Resource.offline;
                    return;
                }
                //判断MIniCell分档状态
                string strMsg;
                if (IsMiniCellFixRunning(node.DeviceType, node.DevID, out strMsg))
                {
                    StripMenuItemUpdateXwjAll.Enabled = false;
                    StripMenuItemUpdateXwjAll.ToolTipText = strMsg;
                }
                else
                {
                    StripMenuItemUpdateXwjAll.ToolTipText = "";
                }
            }
        }
        /// <summary>
        /// Viewing board settings needs an online non-combDev device and the SetZwjXwj right.
        /// </summary>
        void OnOpeningViewZwjXwj(NodeEx node)
        {
            if (node == null)
            {  //找不到节点信息，直接隐藏
                StripMenuItemViewZwjXwj.Visible = false;
                return;
            }
            //不是设备节点， 直接隐藏
            if (node.NodeType != NodeEx.type.device)
            {
                StripMenuItemViewZwjXwj.Visible = false;
                return;
            }

            //超级映射通道
            if (node.DeviceType == Common.DevType.type.combDev)
            {
                StripMenuItemViewZwjXwj.Visible = false;
                return;
            }
            StripMenuItemViewZwjXwj.Visible = true;
            if (node.IsOnline)
            {
                StripMenuItemViewZwjXwj.Enabled = Allow(UserManager.type.SetZwjXwj);
            }
            else
            {
                StripMenuItemViewZwjXwj.Enabled = false;
            }
        }
        /// <summary>
        /// Unlike the neighbouring items, clearing alarms is also offered on combDev device nodes.
        /// Only online state and the ResetAlarm right decide Enabled.
        /// </summary>
        void OnOpeningClearAlarm(NodeEx node)
        {
            if (node == null)
            {  //找不到节点信息，直接隐藏
                StripMenuItemClearAlarm.Visible = false;
                return;
            }
            //不是设备节点， 直接隐藏
            if (node.NodeType != NodeEx.type.device)
            {
                StripMenuItemClearAlarm.Visible = false;
                return;
            }
            else
            {
                StripMenuItemClearAlarm.Visible = true;
                if (node.IsOnline)
                {
                    StripMenuItemClearAlarm.Enabled = Allow(UserManager.type.ResetAlarm);
                }
                else
                {
                    StripMenuItemClearAlarm.Enabled = false;
                }
            }
        }

        /// <summary>
        /// The version item is shown for non-combDev device nodes and enabled when the device is
        /// online and the user holds ViewVersion.
        /// </summary>
        void OnOpeningVersion(NodeEx node)
        {
            if (node == null)
            {  //找不到节点信息，直接隐藏
                StripMenuItemVersion.Visible = false;
                return;
            }
            //不是设备节点， 直接隐藏
            if (node.NodeType != NodeEx.type.device)
            {
                StripMenuItemVersion.Visible = false;
                return;
            }

            //超级映射通道
            if (node.DeviceType == Common.DevType.type.combDev)
            {
                StripMenuItemVersion.Visible = false;
                return;
            }

            StripMenuItemVersion.Visible = true;
            if (node.IsOnline)
            {
                StripMenuItemVersion.Enabled = Allow(UserManager.type.ViewVersion);
            }
            else
            {
                StripMenuItemVersion.Enabled = false;
            }
        }

        /// <summary>
        /// Depends only on the AddVirMap right; neither the node nor the event arguments are
        /// inspected.
        /// </summary>
        void OnOpeningCombMap(CancelEventArgs e)
        {
            MenuItemAddCombMap.Enabled = Allow(UserManager.type.AddVirMap);
        }
        /// <summary>
        /// Editing a mapping is offered only on combDev device nodes and is gated by the SetVirMap
        /// right.
        /// </summary>
        void OnOpeningModifyCombMap(NodeEx node)
        {
            if (node != null && node.NodeType == NodeEx.type.device && node.DeviceType == Common.DevType.type.combDev)
            {
                MenuItemModifyCombMap.Visible = true;
                MenuItemModifyCombMap.Enabled = Allow(UserManager.type.SetVirMap);
            }
            else
            {
                MenuItemModifyCombMap.Visible = false;
            }
        }

        /// <summary>
        /// Visibility and enabled state are decided separately. The item is visible only for device
        /// nodes in MiniCell_352 start mode, yet Enabled follows online state alone. A hidden item
        /// can therefore still be enabled.
        /// </summary>
        void OnOpeningViewMESBind(NodeEx node)
        {
            if (node == null)
            {
                StripMenuItemViewMESBind.Visible = false;
            }
            else if (node.NodeType == NodeEx.type.device && _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.MiniCell_352)
            {
                StripMenuItemViewMESBind.Visible = true;
            }
            else
            {
                StripMenuItemViewMESBind.Visible = false;
            }

            if (node != null && node.IsOnline)
            {
                StripMenuItemViewMESBind.Enabled = true;
                StripMenuItemViewMESBind.ToolTipText = "";
            }
            else
            {
                StripMenuItemViewMESBind.Enabled = false;
                StripMenuItemViewMESBind.ToolTipText = Common.Resource.Resource.devOffline;
            }
        }

        /// <summary>
        /// Asset management is shown on server nodes. It needs the server online, otherwise it
        /// shows the svrOffline tooltip (also used for a null node), and then the AssetManager
        /// right.
        /// </summary>
        void OnOpeningViewDevManager(NodeEx node)
        {
            if (node == null)
            {
                MenuItemDevManager.Visible = false;
            }
            else if (node.NodeType != NodeEx.type.Svr)
            {
                MenuItemDevManager.Visible = false;
            }
            else
            {
                MenuItemDevManager.Visible = true;
            }

            if (node == null || !node.IsOnline)
            {
                MenuItemDevManager.Enabled = false;
                MenuItemDevManager.ToolTipText = Common.Resource.Resource.svrOffline;
                return;
            }

            bool bEnabled = Allow(UserManager.type.AssetManager);
            MenuItemDevManager.Enabled = bEnabled;
            if (bEnabled)
            {
                MenuItemDevManager.ToolTipText = "";
            }
            else
            {
                MenuItemDevManager.ToolTipText = Common.Resource.Resource.noPopedom;
            }
        }

        void OnOpeningViewSvrConfig(NodeEx node)
        {
            if (node == null)
            {
                MenuItemSvrConfig.Visible = false;
            }
            else if (node.NodeType != NodeEx.type.Svr)
            {
                MenuItemSvrConfig.Visible = false;
            }
            else if (node.SvrIP != "127.0.0.1")
            {
                MenuItemSvrConfig.Visible = false;
            }
            else if (node.SvrVersion < Common.Version.SvrVersion.三代SVR系统_主系统)
            {
                MenuItemSvrConfig.Visible = false;
            }
            else
            {
                MenuItemSvrConfig.Visible = true;
            }

            // Enabled needs an online server and the Admin right, whatever the visibility result
            // above.
            if (node == null || !node.IsOnline)
            {
                MenuItemSvrConfig.Enabled = false;
                MenuItemSvrConfig.ToolTipText = Common.Resource.Resource.svrOffline;
                return;
            }

            bool bEnabled = Allow(UserManager.type.Admin);
            MenuItemSvrConfig.Enabled = bEnabled;
            if (bEnabled)
            {
                MenuItemSvrConfig.ToolTipText = "";
            }
            else
            {
                MenuItemSvrConfig.ToolTipText = Common.Resource.Resource.noPopedom;
            }
        }

        /// <summary>
        /// Shows the add-server dialog with the current server list. On OK it records the new IP
        /// and remark in _sysConfig, adds the server to the tree, logs the action and saves the
        /// configuration.
        /// </summary>
        void OnAddSvr()
        {
            AddSvr addSvrWnd = new AddSvr();
            addSvrWnd.ListSvr = _sysConfig.SvrList;

            if (addSvrWnd.ShowDialog() == DialogResult.OK)
            {
                //更新界面显示
                _sysConfig.SvrList.Add(addSvrWnd.SvrIP);
                //备注
                _sysConfig.DicSvrRemark[addSvrWnd.SvrIP] = addSvrWnd.Remark;
                AddSvr(addSvrWnd.SvrIP);

                //日志
                string userInfo = "";
                // The log's user string stays empty when no client is current.
                if (_currentClient != null)
                    userInfo = _currentClient.UserInfo.UserStr;
                Common.LogAction.WriteLine(Common.LogAction.LogType.添加服务器, userInfo, addSvrWnd.SvrIP,
                    new List<Common.Channel>(), addSvrWnd.Remark);
                //保存
                SaveConfig();
            }
        }

        /// <summary>
        /// Removes the selected server node from the tree and its IP from the configured list. Any
        /// client held for that IP is disposed before its entry is dropped, and the removal is
        /// logged and saved. Nothing happens when only one server node remains or the selection is
        /// not a server.
        /// </summary>
        void OnDelSvr()
        {
            if (advTree1.Nodes.Count <= 1)
                return;
            NodeEx node = advTree1.SelectedNode as NodeEx;
            if (node == null || node.NodeType != NodeEx.type.Svr)
                return;

            //更新界面显示
            advTree1.Nodes.Remove(node);

            _sysConfig.SvrList.Remove(node.SvrIP);
            //删除client
            if (_dicClient.ContainsKey(node.SvrIP))
            {
                _dicClient[node.SvrIP].Dispose();
                _dicClient.Remove(node.SvrIP);
            }

            //日志
            string userInfo = "";
            if (_currentClient != null)
                userInfo = _currentClient.UserInfo.UserStr;
            Common.LogAction.WriteLine(Common.LogAction.LogType.删除服务器, userInfo, node.SvrIP);
            //保存
            SaveConfig();
        }
        /// <summary>
        /// Opens the asset manager modally on the current client; nothing is read back after it
        /// closes.
        /// </summary>
        void OnDevManager()
        {
            AssetManager assWnd = new AssetManager();
            assWnd.Client = _currentClient;
            assWnd.ShowDialog();
        }
        /// <summary>
        /// Acts on _currNode rather than the tree selection. A combDev node is a mapping deletion
        /// that needs user confirmation. Any other device is deleted only while offline and is also
        /// removed from the tree.
        /// </summary>
        void OnDelOfflineDev_Click()
        {
            if (_currNode == null || (_currNode.NodeType != NodeEx.type.device && _currNode.NodeType != NodeEx.type.AbnormalDev))
                return;
            if (_currNode.DeviceType == Common.DevType.type.combDev)//超级映射通道
            {
                if (MessageBox.Show(Common.Resource.Resource.makeSureDelete, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;

                // The mapping is read before the delete request is sent, so the log records the
                // channels as they were. In each logged channel, Barcode carries the comb channel
                // number as text and RealChlID carries the comb unit.
                List<BTSCS.CombMap> listCombMap = _currentClient.LookForCombMap(_currNode.DevID);
                List<Common.Channel> listChls = new List<Common.Channel>();
                foreach (var item in listCombMap)
                {
                    Common.Channel chl = new Common.Channel();
                    chl.DevType = (Common.DevType.type)item.DevType;
                    chl.DevID = item.RealDevID;
                    chl.UnitID = item.RealUnitID;
                    chl.ChlID = item.RealChlID;
                    chl.Barcode = item.CombChlID.ToString();
                    chl.RealChlID = item.CombUnitID;
                    listChls.Add(chl);
                }

                //下发服务器
                _currentClient.SendDelCombMap(_currNode.DevID);

                //日志
                Common.LogAction.WriteLine(Common.LogAction.LogType.删除超级映射, _currentClient.UserInfo.UserStr,
                    _currNode.DevID.ToString(), listChls, "");
            }
            else
            {
                // An online device is silently skipped, matching the menu rule that keeps this
                // item disabled for online non-combDev nodes.
                if (_currNode.IsOnline)
                    return;

                //下发服务器删除设备
                _currentClient.SendDelOfflineDev(_currNode.DeviceType, _currNode.DevID);

                //日志
                Common.LogAction.WriteLine(Common.LogAction.LogType.删除离线设备, _currentClient.UserInfo.UserStr,
                    _currNode.DeviceType.ToString(), new List<Common.Channel>(), _currNode.DevID.ToString()
                    );

                //更新界面显示
                RemoveAdvTreeNode(_currNode);
            }
        }
        /// <summary>
        /// Parent and previous sibling are captured before removal, then selection moves to the
        /// previous sibling or, for a first child, to the parent. The node is expected to have a
        /// parent, as device nodes under a server do.
        /// </summary>
        private void RemoveAdvTreeNode(DevComponents.AdvTree.Node node)
        {
            DevComponents.AdvTree.Node parent = node.Parent;
            DevComponents.AdvTree.Node prev = node.PrevNode;
            parent.Nodes.Remove(node);
            //把选中节点转移到删除节点的兄弟节点上
            if (prev != null)
            {
                advTree1.SelectedNode = prev;
            }
            else
            {
                advTree1.SelectedNode = parent;
            }
        }

        /// <summary>
        /// Creates a new combDev mapping. The user first picks a device ID, with the IDs already in
        /// use handed to that dialog. The mapping editor then lists IRCH_16S source channels, and
        /// its result is logged, given a remark and sent to the server.
        /// </summary>
        void OnAddCombMap_Click()
        {
            List<int> listExistDevID = _currentClient.LookForAllDevID(Common.DevType.type.combDev);
            CurrentView.ChlView.AddCombDevID devIDForm = new CurrentView.ChlView.AddCombDevID();
            devIDForm.ListExitDevID = listExistDevID;

            if (devIDForm.ShowDialog() != DialogResult.OK)
                return;

            ChlSupperMapView superMapForm = new ChlSupperMapView();
            superMapForm.InitSupperMap(32, 32);

            //列出服务器源通道
            List<Common.Channel> listSvr = _currentClient.LookForAllChls(Common.DevType.type.IRCH_16S);
            List<MapNodeChl> listMap = new List<MapNodeChl>();

            foreach (var item in listSvr)
            {
                listMap.Add(new MapNodeChl(item.DevType, item.DevID, item.UnitIDDisplay, item.ChlIDDisplay));
            }
            superMapForm.ListMap = listMap;

            // Channels already used by any existing combDev are marked as taken elsewhere, since
            // the new device has no mapping of its own yet.
            foreach (int combDevID in listExistDevID)
            {
                //加载服务器拥有的超级映射配置
                List<BTSCS.CombMap> listCombMap = _currentClient.LookForCombMap(combDevID);
                foreach (var item in listCombMap)
                {
                    superMapForm.AddExitNotCurrMap((Common.DevType.type)item.DevType, item.RealDevID, item.RealUnitID, item.RealChlID);
                }
            }

            if (superMapForm.ShowDialog() == DialogResult.OK)
            {
                //取出映射后的列表
                List<BTSCS.CombMap> listMapNew = new List<BTSCS.CombMap>();

                List<Common.Channel> listChls = new List<Common.Channel>();
                // After the dialog closes, the entries of listMap are read back. Those mapped to
                // another combDev, or not mapped at all, are skipped.
                foreach (MapNodeChl item in listMap)
                {
                    if (item.IsMapedInOtherCombDev || !item.IsMaped)
                        continue;

                    BTSCS.CombMap newChl = new BTSCS.CombMap();
                    // Every ID is narrowed to a byte for the wire format, so each value must lie
                    // in 0–255.
                    newChl.DevType = (byte)item.SupperMapRealDevType;
                    newChl.CombDevID = (byte)devIDForm.DevID;

                    newChl.CombUnitID = (byte)item.MapChannel.MapUnitID;
                    newChl.CombChlID = (byte)item.MapChannel.MapChlID;

                    newChl.RealDevID = (byte)item.SupperMapRealDevID;
                    newChl.RealUnitID = (byte)item.SupperMapRealUnitID;
                    newChl.RealChlID = (byte)item.SupperMapRealChlID;
                    listMapNew.Add(newChl);

                    Common.Channel chl = new Common.Channel();
                    chl.DevType = (Common.DevType.type)newChl.DevType;
                    chl.DevID = newChl.RealDevID;
                    chl.UnitID = newChl.RealUnitID;
                    chl.ChlID = newChl.RealChlID;
                    // The log entry uses the same layout as the delete log: comb channel as text
                    // in Barcode, comb unit in RealChlID.
                    chl.Barcode = newChl.CombChlID.ToString();
                    chl.RealChlID = newChl.CombUnitID;
                    listChls.Add(chl);
                }

                if (listMapNew.Count < 0)
                    return;

                //日志
                Common.LogAction.WriteLine(Common.LogAction.LogType.新建超级映射, _currentClient.UserInfo.UserStr,
                    devIDForm.DevID.ToString(), listChls, "");

                //备注
                string remarkKey = string.Format("{0}_{1}_{2}", _currNode.SvrIP, Common.DevType.type.combDev, devIDForm.DevID);
                _sysConfig.DicDevRemark[remarkKey] = devIDForm.Remark;
                //下发服务器
                _currentClient.SendSetCombMap(devIDForm.DevID, listMapNew);
            }
        }
        /// <summary>
        /// Edits the mapping of the combDev in _currNode. Its own channels load as editable
        /// existing mappings, and other combDevs' channels load as taken. The previous mapping is
        /// kept in listChls for the log. Nothing is sent when the editor reports no change.
        /// </summary>
        void OnModifyCombMap_Click()
        {
            List<int> listExistDevID = _currentClient.LookForAllDevID(Common.DevType.type.combDev);
            ChlSupperMapView superMapForm = new ChlSupperMapView();
            superMapForm.InitSupperMap(32, 32);
            // Source channels come from the node's RealDevType rather than the fixed IRCH_16S type
            // used when adding.
            List<Common.Channel> listSvr = _currentClient.LookForAllChls(_currNode.RealDevType);
            List<MapNodeChl> listMap = new List<MapNodeChl>();
            foreach (var item in listSvr)
            {
                listMap.Add(new MapNodeChl(item.DevType, item.DevID, item.UnitIDDisplay, item.ChlIDDisplay));
            }

            superMapForm.ListMap = listMap;

            List<Common.Channel> listChls;

            listChls = new List<Common.Channel>();
            foreach (int combDevID in listExistDevID)
            {
                //加载服务器拥有的超级映射配置
                List<BTSCS.CombMap> listCombMap = _currentClient.LookForCombMap(combDevID);
                foreach (var item in listCombMap)
                {
                    if (combDevID == _currNode.DevID)
                    {
                        superMapForm.AddExitMap(item.CombUnitID, item.CombChlID, (Common.DevType.type)item.DevType, item.RealDevID, item.RealUnitID, item.RealChlID, true);
                        Common.Channel chl = new Common.Channel();
                        chl.DevType = (Common.DevType.type)item.DevType;
                        chl.DevID = item.RealDevID;
                        chl.UnitID = item.RealUnitID;
                        chl.ChlID = item.RealChlID;
                        // This log layout differs from the add/delete logs: the comb channel goes
                        // in RealChlID and the comb unit is cast into ChlType.
                        chl.RealChlID = item.CombChlID;
                        chl.ChlType = (Common.ChlType.type)item.CombUnitID;
                        listChls.Add(chl);
                    }
                    else
                    {
                        superMapForm.AddExitNotCurrMap((Common.DevType.type)item.DevType, item.RealDevID, item.RealUnitID, item.RealChlID);
                    }
                }
            }

            if (superMapForm.ShowDialog() == DialogResult.OK)
            {
                // An unchanged mapping only writes a hint to the file log and sends nothing.
                if (!superMapForm.IsChanged)
                {
                    Common.LogFile.LogHit(string.Format("超级映射未发生改变，不下发到服务器"));
                    return;
                }
                //取出映射后的列表
                List<BTSCS.CombMap> listMapNew = new List<BTSCS.CombMap>();

                List<Common.Channel> listAfter = new List<Common.Channel>();
                foreach (MapNodeChl item in listMap)
                {

                    if (item.IsMapedInOtherCombDev || !item.IsMaped)
                        continue;

                    BTSCS.CombMap newChl = new BTSCS.CombMap();
                    newChl.DevType = (byte)item.SupperMapRealDevType;
                    // Rebuilt entries keep the current combDev ID. The full new list replaces the
                    // old mapping through SendSetCombMap, with before and after channel lists
                    // written to the action log.
                    newChl.CombDevID = (byte)_currNode.DevID;

                    newChl.CombUnitID = (byte)item.MapChannel.MapUnitID;
                    newChl.CombChlID = (byte)item.MapChannel.MapChlID;

                    newChl.RealDevID = (byte)item.SupperMapRealDevID;
                    newChl.RealUnitID = (byte)item.SupperMapRealUnitID;
                    newChl.RealChlID = (byte)item.SupperMapRealChlID;
                    listMapNew.Add(newChl);

                    Common.Channel chl = new Common.Channel();
                    chl.DevType = (Common.DevType.type)newChl.DevType;
                    chl.DevID = newChl.RealDevID;
                    chl.UnitID = newChl.RealUnitID;
                    chl.ChlID = newChl.RealChlID;
                    chl.RealChlID = newChl.CombChlID;
                    chl.ChlType = (Common.ChlType.type)newChl.CombUnitID;
                    listAfter.Add(chl);
                }

                if (listMapNew.Count < 0)
                    return;

                //日志
                Common.LogAction.WriteLine(Common.LogAction.LogType.修改超级映射, _currentClient.UserInfo.UserStr,
                    _currNode.DevID.ToString(), listChls, listAfter);

                //下发服务器
                _currentClient.SendSetCombMap(_currNode.DevID, listMapNew);
            }
        }
    }
}
