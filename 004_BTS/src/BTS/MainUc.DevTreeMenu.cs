/*
 * Drives the device tree panel: clicks on a node's icon strip expand or collapse it, and the
 * context menu is set up item by item from the selected node's kind, online state, start mode,
 * user permissions and production fix status. The menu-opening handler only sets each item's
 * Visible, Enabled and ToolTipText; the click handlers then act on the tree and on _currentClient.
 * Those handlers add or delete servers, delete offline devices, and create or edit virtual-device
 * channel maps. Each handler writes a LogAction entry, and server changes are persisted with
 * SaveConfig. Shared state is advTree1, _sysConfig, _currentClient, _currNode and _dicClient, and
 * the click handlers expect _currNode and _currentClient to be set already.
 */
using System;
using System.Windows.Forms;
using DevComponents.AdvTree;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

using BTS.CurrentView;
using BTS.Localization;
using BTS.MiniCell352;
using BTS.MiniCell352.Galvorio;
using BTS.MelletecDebug;
using BTS.MelletecGraph.TempVolCompare;
using BTS.MelletecGraph.TempVolCompare.Controls;

using Common;
using Common.Handle;
using Common.Logistics;
using Common.OSM;
using Common.Resource;
using Common.OEM.Specific.Brivitro;
using Common.Sql.Handle.Tray;
using Common.Sql.Handle.User;
using Common.Sql.Handle;
using Common.CheckResult.Specific.BRAMEDOR;
using Common.Execute.Specific.BRAMEDOR;

using Network;

using WCF;

using Bramedor.BTS.Service;
using BramedorErrCode;
using CSharp.Old.BTS.Services.Proxy;


namespace BTS
{
    public partial class MainUc : UserControl
    {
        #region AdvTree1
        /// <summary>
        /// Toggles expansion only when the click lands in a strip at the node's left edge as wide
        /// as one imageListOnline image. Clicks elsewhere on the node leave it alone, and nodes
        /// that are not NodeEx or do not allow expansion are ignored. For example, with bounds
        /// starting at X=100 and 16-pixel images, a click at X from 100 up to just under 116
        /// toggles the node, and a click at X=116 does not, because RectangleF.Contains excludes
        /// the right edge.
        /// </summary>
        private void OnNodeClick(TreeNodeMouseEventArgs e)
        {
            NodeEx node = e.Node as NodeEx;
            if (node == null || !node.AllowExpand)
                return;
            // RectangleF is a struct, so narrowing this copy's width leaves the node's real Bounds
            // unchanged.
            RectangleF f = node.Bounds;
            f.Width = imageListOnline.ImageSize.Width;
            if (f.Contains(e.X, e.Y))
            {
                node.Expanded = !node.Expanded;
            }
        }        
        #endregion

        #region RightHandClickMenu
        /// <summary>
        /// Runs before the device tree's context menu opens. It cancels the menu for any selected
        /// node that is not a server, device or abnormal device. With no selection the menu is not
        /// cancelled, and each helper hides its own item when given null. The helpers are
        /// independent: each writes only its own menu items, so their order does not change the
        /// result. If one throws, the exception is logged, the later helpers are skipped, and their
        /// items keep whatever state the previous opening left.
        /// </summary>
        private void OnContextMenuStripDevTreeOpening(System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                NodeEx node = advTree1.SelectedNode as NodeEx;
                if (node != null)
                {
                    if (node.NodeType != NodeEx.type.svr && node.NodeType != NodeEx.type.device && node.NodeType != NodeEx.type.AbnormalDev)
                    {
                        e.Cancel = true;
                        return;
                    }
                }

                // A null node reaches this point on purpose, so every helper below must handle
                // null first.
                OnOpeningAddSvr(node);
                OnOpeningDelSvr(node);
                OnOpeningDelOfflineDev(node);
                OnOpeningDelAllOfflineDev(node);
                OnOpeningUpdateZwjAll(node);
                OnOpeningModifyRemark(node);                
                OnOpeningRestartZwj(node);
                OnOpeningUpdateXwjAll(node);
                OnOpeningViewZwjXwj(node);
                OnOpeningClearAlarm(node);
                OnOpeningVersion(node);
                OnOpeningModifyCombMap(node);
                OnOpeningViewMESBind(node);
                OnOpeningViewDevManager(node);
                OnOpeningViewSvrConfig(node);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Add-server appears only on server nodes, and never in auto-line start mode or when
        /// IsQuavilor holds for the start mode.
        /// </summary>
        private void OnOpeningAddSvr(NodeEx node)
        {
            if (node == null)
            {
                StripMenuItemAddSvr.Visible = false;
                return;
            }
            if (node.NodeType != NodeEx.type.svr)
            {
                StripMenuItemAddSvr.Visible = false;
                return;
            }
            if (SystemSet.IsAutoLineStartMode(_sysConfig.sysSet.StartModee)
                 || SystemSet.IsQuavilor(_sysConfig.sysSet.StartModee))
            {
                StripMenuItemAddSvr.Visible = false;
                return;
            }
            StripMenuItemAddSvr.Visible = true;
        }

        /// <summary>
        /// Follows the same visibility rules as add-server, but stays disabled while the tree has a
        /// single root, so the last server cannot be removed. OnDelSvr enforces the same limit
        /// again when clicked.
        /// </summary>
        private void OnOpeningDelSvr(NodeEx node)
        {
            if (node == null)
            {
                StripMenuItemDelSvr.Visible = false;
                return;
            }
            if (node.NodeType != NodeEx.type.svr)
            {
                StripMenuItemDelSvr.Visible = false;
                return;
            }
            if (SystemSet.IsAutoLineStartMode(_sysConfig.sysSet.StartModee)
                 || SystemSet.IsQuavilor(_sysConfig.sysSet.StartModee))
            {
                StripMenuItemDelSvr.Visible = false;
                return;
            }
            StripMenuItemDelSvr.Visible = true;
            if (advTree1.Nodes.Count > 1)
            {
                StripMenuItemDelSvr.Enabled = true;
                return;

            }
            StripMenuItemDelSvr.Enabled = false;
        }

        /// <summary>
        /// Shown for device and abnormal-device nodes. For a virtual device the item deletes its
        /// channel map and is enabled by the DelVirMap permission whatever the online state. For a
        /// real device it is disabled while online, and otherwise gated by DelOfflineDev. Example:
        /// an offline real device for a user without DelOfflineDev gives a visible but greyed item.
        /// </summary>
        private void OnOpeningDelOfflineDev(NodeEx node)
        {
            if (node == null)
            {
                StripMenuItemDelOfflineDev.Visible = false;                
                return;

            }
            if ((node.NodeType != NodeEx.type.device) && (node.NodeType != NodeEx.type.AbnormalDev))
            {
                StripMenuItemDelOfflineDev.Visible = false;                                
                return;

            }
            StripMenuItemDelOfflineDev.Visible = true;

            // Virtual devices are excluded here so that their online flag never blocks map
            // deletion.
            if (node.IsOnline && (node.DeviceType != DevType.type.virdev))
            {
                StripMenuItemDelOfflineDev.Enabled = false;
                return;
            }
            if (node.DeviceType == DevType.type.virdev)
            {
                StripMenuItemDelOfflineDev.Enabled = Allow(UserManager.type.DelVirMap);
                return;
            }
            StripMenuItemDelOfflineDev.Enabled = Allow(UserManager.type.DelOfflineDev);
        }

        /// <summary>
        /// Bulk deletion of offline devices is offered from any real device or abnormal node, but
        /// never from a virtual one, and needs the DelOfflineDev permission.
        /// </summary>
        private void OnOpeningDelAllOfflineDev(NodeEx node)
        {
            if (node == null)
            {
                StripMenuItemDelAllOfflineDev.Visible = false;
                return;
            }
            if ((node.NodeType != NodeEx.type.device) && (node.NodeType != NodeEx.type.AbnormalDev))
            {
                StripMenuItemDelAllOfflineDev.Visible = false;                
                return;

            }
            if (node.DeviceType == DevType.type.virdev)
            {
                StripMenuItemDelAllOfflineDev.Visible = false;
                return;
            }
            StripMenuItemDelAllOfflineDev.Visible = true;
            
            StripMenuItemDelAllOfflineDev.Enabled = Allow(UserManager.type.DelOfflineDev);
        }

        /// <summary>
        /// Returns true, with a message for the tooltip, when the device must not be touched
        /// because production is using it. In BTS_BMS mode it always returns true with
        /// Resource.Inquire. Otherwise _miniCellWnd is checked first and _MiniCellPlusWnd only when
        /// it is null. With neither window open the answer is false. A match on any fix in
        /// WaitingComplete mode blocks the device.
        /// </summary>
        private bool IsMiniCellFixRunning(DevType.type devType, ushort sDevID,out string strMsg)
        {            
            strMsg = string.Empty;
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.BTS_BMS)
            {
                strMsg = Resource.Inquire;
                return true;
            }
            if (_miniCellWnd != null)
            {
                // A device type other than the one the MiniCell window serves, or BTS_OSM mode,
                // means no fix can be waiting on this device.
                if (devType != _miniCellWnd.DeviceType)
                    return false;
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.BTS_OSM)
                    return false;
                if (_miniCellWnd.AutoLineConfig.OneZwjSomeFix)
                {
                    // Device IDs are treated as 1-based, and each device owns a consecutive block
                    // of FixCountEachDev entries. Example: sDevID 3 with 4 fixes per device gives
                    // begin 8, so entries 8 to 11 are checked.
                    int begin = (sDevID - 1) * _miniCellWnd.AutoLineConfig.FixCountEachDev;
                    for (int i = 0; i < _miniCellWnd.AutoLineConfig.FixCountEachDev; i++)
                    {
                        // Block entries past the end of ListFixStatus are skipped rather than
                        // read.
                        if (begin + i < _miniCellWnd.ListFixStatus.Count)
                        {
                            if (_miniCellWnd.ListFixStatus[begin + i].Modee == MiniCell352.MiniCell.FixMode.WaitingComplete)
                            {
                                strMsg = Resource.ExistProductionMode;
                                return true;
                            }
                        }
                    }
                }
                else
                {
                    // In the one-fix-per-device layout, GetFixID picks the single entry to check.
                    // That entry is read only when the result is below the list count.
                    int id = _miniCellWnd.AutoLineConfig.GetFixID(sDevID);
                    if (id < _miniCellWnd.ListFixStatus.Count)
                    {
                        if (_miniCellWnd.ListFixStatus[id].Modee == MiniCell352.MiniCell.FixMode.WaitingComplete)
                        {
                            strMsg = Resource.ExistProductionMode;
                            return true;
                        }
                    }
                }
            }
            else if (_MiniCellPlusWnd != null)
            {
                if (devType != AutoLineLogistics.Static.ConfigVariable.Instance.devType)
                    return false;
                // Every mapping row for this type and ID is checked, so a device bound to several
                // fixes is blocked if any one of them is waiting.
                foreach (var v in AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Where(
                    kv => (kv.DevType == devType) && (kv.DevID == sDevID)))
                {
                    // FixID is 1-based here: FixID 1 reads ListFixStatusPlus[0].
                    if (AutoLineLogistics.Static.ConfigVariable.Instance.ListFixStatusPlus[v.FixID - 1].Modee
                        == AutoLinePlusConfig.FixMode.Mode.WaitingComplete)
                    {
                        strMsg = Resource.ExistProductionMode;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Shows the update-all item for online or offline real devices. The second, 3X item
        /// appears only for an online DBC24 device whose version string starts with "4S_2", and
        /// only when TestSimuIni.EnableUpgrade2Xto3X allows it. Both items need UpdateZwj, and an
        /// offline device shows a disabled update-all item with the offline tooltip. The
        /// production-fix check at the end can disable only the update-all item.
        /// </summary>
        private void OnOpeningUpdateZwjAll(NodeEx node)
        {
            if (node == null)
            {
                StripMenuItemUpdateZwjAll.Visible = false;
                StripMenuItemUpdateZwj3X.Visible = false;
                return;
            }
            if (node.NodeType != NodeEx.type.device)
            {
                StripMenuItemUpdateZwjAll.Visible = false;
                StripMenuItemUpdateZwj3X.Visible = false;
            }
            else if (node.DeviceType == DevType.type.virdev)
            {
                StripMenuItemUpdateZwj3X.Visible = false;
                StripMenuItemUpdateZwjAll.Visible = false;
            }
            else
            {
                StripMenuItemUpdateZwjAll.Visible = true;
                if (node.IsOnline)
                {
                    // IndexOf returning 0 means DevVer begins with that prefix. Text that appears
                    // later in the string does not count.
                    if ((node.DeviceType == DevType.type.DBC24) && node.DevVer.IndexOf("4S_2") == 0)
                    {
                        if (TestSimuIni.EnableUpgrade2Xto3X())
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
                        // The reason is written into the tooltip and the method returns, so the
                        // fix check below cannot overwrite it.
                        StripMenuItemUpdateZwjAll.ToolTipText = Resource.noPopedom;

                        StripMenuItemUpdateZwj3X.Enabled = false;
                        StripMenuItemUpdateZwj3X.ToolTipText = Resource.noPopedom;

                        return;
                    }
                }
                else
                {
                    StripMenuItemUpdateZwjAll.Enabled = false;
                    StripMenuItemUpdateZwjAll.ToolTipText = Resource.offline;

                    StripMenuItemUpdateZwj3X.Visible = false;
                    return;
                }
            }
            // Reached for online permitted devices and also for hidden items, whose enabled state
            // and tooltip then do not show.
            string strMsg;
            if (IsMiniCellFixRunning(node.DeviceType, node.DevID, out strMsg))
            {
                StripMenuItemUpdateZwjAll.Enabled = false;
                StripMenuItemUpdateZwjAll.ToolTipText = strMsg;
                return;
            }
            // Menu items are reused across openings, so a tooltip left by an earlier opening is
            // cleared once nothing blocks the item.
            StripMenuItemUpdateZwjAll.ToolTipText = "";
        }

        /// <summary>
        /// Remark editing is hidden in auto-line start mode. Otherwise it is offered on device and
        /// server nodes and gated by the DevRemark permission, with a no-permission tooltip when
        /// refused.
        /// </summary>
        private void OnOpeningModifyRemark(NodeEx node)
        {
            if (node == null)
            {
                MenuItemModifyRemark.Visible = false;
                return;
            }
            if (SystemSet.IsAutoLineStartMode(_sysConfig.sysSet.StartModee))
            {
                MenuItemModifyRemark.Visible = false;
                return;
            }
            if ((node.NodeType == NodeEx.type.device) || node.NodeType == NodeEx.type.svr)
            {
                MenuItemModifyRemark.Visible = true;
                bool bAllow = Allow(UserManager.type.DevRemark);
                MenuItemModifyRemark.Enabled = bAllow;
                if (bAllow)
                {
                    MenuItemModifyRemark.ToolTipText = "";
                }
                else
                {
                    MenuItemModifyRemark.ToolTipText = Resource.noPopedom;
                }
            }
            else
            {
                MenuItemModifyRemark.Visible = false;
            }
        }

        /// <summary>
        /// Shown for every device node, virtual ones included. It is enabled only when the device
        /// is online and the user has RestoreZwjStatus. A running production fix then disables it
        /// and sets the tooltip to the reason, but this method never clears that tooltip.
        /// </summary>
        private void OnOpeningRestoreZwjStatus(NodeEx node)
        {
            if (node == null)
            {
                StripMenuItemRestoreZwjStatus.Visible = false;
                return;
            }
            if (node.NodeType != NodeEx.type.device)
            {
                StripMenuItemRestoreZwjStatus.Visible = false;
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
            }
            string strMsg;
            if (IsMiniCellFixRunning(node.DeviceType, node.DevID, out strMsg))
            {
                StripMenuItemRestoreZwjStatus.Enabled = false;
                StripMenuItemRestoreZwjStatus.ToolTipText = strMsg;
            }
        }

        /// <summary>
        /// Restart is offered only for real devices and enabled only while online with the
        /// RestartZwj permission.
        /// </summary>
        private void OnOpeningRestartZwj(NodeEx node)
        {
            if (node == null)
            {
                StripMenuItemRestartZwj.Visible = false;
                return;
            }
            if (node.NodeType != NodeEx.type.device)
            {
                StripMenuItemRestartZwj.Visible = false;
                return;
            }
            if (node.DeviceType == DevType.type.virdev)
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
        /// Follows the same pattern as the update-all item without the 3X variant. It needs
        /// UpDateXwj and an online real device, and is then blocked by a running production fix.
        /// </summary>
        private void OnOpeningUpdateXwjAll(NodeEx node)
        {
            if (node == null)
            {
                StripMenuItemUpdateXwjAll.Visible = false;
                return;
            }
            if (node.NodeType != NodeEx.type.device)
            {
                StripMenuItemUpdateXwjAll.Visible = false;
            }
            else if (node.DeviceType == DevType.type.virdev)
            {
                StripMenuItemUpdateXwjAll.Visible = false;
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
                        StripMenuItemUpdateXwjAll.ToolTipText = Resource.noPopedom;
                        return;
                    }
                }
                else
                {
                    StripMenuItemUpdateXwjAll.Enabled = false;
                    StripMenuItemUpdateXwjAll.ToolTipText = Resource.offline;
                    return;
                }
            }
            // Checked only after the online and permission tests pass, so those reasons take
            // priority in the tooltip.
            string strMsg;
            if (IsMiniCellFixRunning(node.DeviceType, node.DevID, out strMsg))
            {
                StripMenuItemUpdateXwjAll.Enabled = false;
                StripMenuItemUpdateXwjAll.ToolTipText = strMsg;
                return;
            }
            StripMenuItemUpdateXwjAll.ToolTipText = "";
        }

        /// <summary>
        /// The view item for this pair of settings is offered only on real devices and requires the
        /// SetZwjXwj permission while online.
        /// </summary>
        private void OnOpeningViewZwjXwj(NodeEx node)
        {
            if (node == null)
            {
                StripMenuItemViewZwjXwj.Visible = false;
                return;
            }
            if (node.NodeType != NodeEx.type.device)
            {
                StripMenuItemViewZwjXwj.Visible = false;
                return;
            }
            if (node.DeviceType == DevType.type.virdev)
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
        /// Unlike most items, alarm clearing is not hidden for virtual devices. Any device node
        /// shows it, and it is enabled while online with ResetAlarm.
        /// </summary>
        private void OnOpeningClearAlarm(NodeEx node)
        {
            if (node == null)
            {
                StripMenuItemClearAlarm.Visible = false;
                return;
            }
            if (node.NodeType != NodeEx.type.device)
            {
                StripMenuItemClearAlarm.Visible = false;
                return;
            }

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

        /// <summary>
        /// Version viewing is limited to online real devices and the ViewVersion permission.
        /// </summary>
        private void OnOpeningVersion(NodeEx node)
        {
            if (node == null)
            {
                StripMenuItemVersion.Visible = false;
                return;
            }
            if (node.NodeType != NodeEx.type.device)
            {
                StripMenuItemVersion.Visible = false;
                return;
            }
            if (node.DeviceType == DevType.type.virdev)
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
        /// Belongs to a separate menu for adding virtual-device maps. It never cancels that menu
        /// and only gates the add item by AddVirMap.
        /// </summary>
        private void OnOpeningCombMap(System.ComponentModel.CancelEventArgs e)
        {
            MenuItemAddCombMap.Enabled = Allow(UserManager.type.AddVirMap);
        }

        /// <summary>
        /// Editing a virtual device's map is offered only when the selected device node is virtual,
        /// and is gated by SetVirMap.
        /// </summary>
        private void OnOpeningModifyCombMap(NodeEx node)
        {
            if (node != null && node.NodeType == NodeEx.type.device // 设备树点了虚拟设备
                && (node.DeviceType == DevType.type.virdev))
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
        /// Shown only for device nodes in BTS_MES mode. Enabled state depends only on whether the
        /// node is online, with no permission check, and is set even while the item is hidden.
        /// </summary>
        private void OnOpeningViewMESBind(NodeEx node)
        {
            if (node == null)
            {
                StripMenuItemViewMESBind.Visible = false;
                return;
            }
            if ((node.NodeType == NodeEx.type.device)
                && (_sysConfig.sysSet.StartModee == SystemSet.StartMode.BTS_MES))
            {
                StripMenuItemViewMESBind.Visible = true;
            }
            else
            {
                StripMenuItemViewMESBind.Visible = false;
            }
            if (node.IsOnline)
            {
                StripMenuItemViewMESBind.Enabled = true;
                StripMenuItemViewMESBind.ToolTipText = "";
            }
            else
            {
                StripMenuItemViewMESBind.Enabled = false;
                StripMenuItemViewMESBind.ToolTipText = Resource.devOffline;
            }
        }

        /// <summary>
        /// Asset management is shown on server nodes, but the enabled test still runs for any node.
        /// An offline server wins over a missing permission when choosing the tooltip.
        /// </summary>
        private void OnOpeningViewDevManager(NodeEx node)
        {
            if (node == null)
            {
                MenuItemDevManager.Visible = false;
                return;
            }
            if (node.NodeType != NodeEx.type.svr)
            {
                MenuItemDevManager.Visible = false;
            }
            else
            {
                MenuItemDevManager.Visible = true;
            }
            if (!node.IsOnline)
            {
                MenuItemDevManager.Enabled = false;
                MenuItemDevManager.ToolTipText = Resource.svrOffline;
                return;
            }
            bool bAllow = Allow(UserManager.type.AssetManager);
            MenuItemDevManager.Enabled = bAllow;
            if (!bAllow)
            {
                MenuItemDevManager.ToolTipText = Resource.noPopedom;
                return;
            }
            MenuItemDevManager.ToolTipText = "";
        }

        private void OnOpeningViewSvrConfig(NodeEx node)
        {
            if (node == null)
            {
                MenuItemSvrConfig.Visible = false;
                return;
            }
            if (node.NodeType != NodeEx.type.svr)
            {
                MenuItemSvrConfig.Visible = false;
            }
            else if (node.SvrIP != "127.0.0.1")
            {
                MenuItemSvrConfig.Visible = false;
            }
            else if (node.SvrVersion < SVR_VER.V2048)
            {
                MenuItemSvrConfig.Visible = false;
            }
            else
            {
                MenuItemSvrConfig.Visible = true;
            }
            if (!node.IsOnline)
            {
                MenuItemSvrConfig.Enabled = false;
                MenuItemSvrConfig.ToolTipText = Resource.svrOffline;
                return;
            }
            bool bAllow = Allow(UserManager.type.Admin);
            MenuItemSvrConfig.Enabled = bAllow;
            if (!bAllow)
            {
                MenuItemSvrConfig.ToolTipText = Resource.noPopedom;
                return;
            }
            MenuItemSvrConfig.ToolTipText = "";
        }
        #endregion

        #region SvrTree Config

        /// <summary>
        /// On OK, appends the new IP to SvrList, stores its remark, adds the tree node through
        /// AddSvr and logs the action. It then saves the config so the server survives a restart.
        /// Cancelling changes nothing.
        /// </summary>
        private void OnAddSvr()
        {
            AddSvr dlg = new AddSvr();
            dlg.ListSvr = _sysConfig.SvrList;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                _sysConfig.SvrList.Add(dlg.SvrIP);
                // The dictionary indexer overwrites any remark already stored for the same IP
                // instead of throwing.
                _sysConfig.DicSvrRemark[dlg.SvrIP] = dlg.Remark;
                AddSvr(dlg.SvrIP);
                // With no current client the log entry carries an empty user name.
                string strUser = "";
                if (_currentClient != null)
                {
                    strUser = _currentClient.UserInfo.UserStr;
                }
                LogAction.WriteLine(
                    LogAction.LogType.ADD_SVR,
                    strUser,
                    dlg.SvrIP,
                    new List<Common.Channel>(),
                    dlg.Remark);
                SaveConfig();
            }
        }

        /// <summary>
        /// Removes the selected server from the tree, from SvrList and from the IP-keyed client
        /// map, then logs and saves. Does nothing for a non-server node or when it is the only root
        /// node, matching the menu rule.
        /// </summary>
        private void OnDelSvr()
        {
            if (advTree1.Nodes.Count <= 1)
                return;
            NodeEx node = advTree1.SelectedNode as NodeEx;
            if (node == null)
                return;
            if (node.NodeType != NodeEx.type.svr)
                return;
            advTree1.Nodes.Remove(node);
            _sysConfig.SvrList.Remove(node.SvrIP);
            // The client for this IP is disposed and removed only if one exists, so a server that
            // never connected is still deleted.
            if (_dicClient.ContainsKey(node.SvrIP))
            {
                _dicClient[node.SvrIP].Dispose();
                _dicClient.Remove(node.SvrIP);
            }
            string strUser = "";
            if (_currentClient != null)
            {
                strUser = _currentClient.UserInfo.UserStr;
            }
            LogAction.WriteLine(
                LogAction.LogType.DEL_SVR,
                strUser,                
                node.SvrIP);
            SaveConfig();
        }

        private void OnDevManager()
        {
            // The asset dialog is modal and works through the currently active client.
            AssetManager dlg = new AssetManager() {Client = _currentClient};
            dlg.ShowDialog();
        }

        /// <summary>
        /// Acts on _currNode rather than the tree selection. For a virtual device it asks for
        /// confirmation, records the existing channel map for the log, then asks the server to
        /// delete the map; the tree node is left in place. For a real device it does nothing while
        /// online, and otherwise sends the delete request, logs it and removes the node from the
        /// tree.
        /// </summary>
        private void OnDelOfflineDev_Click()
        {
            if (_currNode == null)
                return;
            if ((_currNode.NodeType != NodeEx.type.device) && (_currNode.NodeType != NodeEx.type.AbnormalDev))
                return;

            if (_currNode.DeviceType == DevType.type.virdev)
            {
                if (MessageBox.Show(Resource.makeSureDelete, Resource.ask,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                List<BTSCS.CombMap> listCombMap = _currentClient.LookForCombMap(_currNode.DevID);
                List<Channel> listChl = new List<Channel>();
                foreach (BTSCS.CombMap map in listCombMap)
                {
                    // The log entry reuses Channel fields: Barcode carries the virtual channel ID
                    // as text and RealChlID the virtual unit ID. Example: CombUnitID 2 and
                    // CombChlID 5 log as Barcode "5" and RealChlID 2.
                    Channel chl = new Channel();
                    chl.DevType = (Common.DevType.type)map.DevType;
                    chl.DevID = map.RealDevID;
                    chl.UnitID = map.RealUnitID;
                    chl.ChlID = map.RealChlID;
                    chl.Barcode = map.CombChlID.ToString();
                    chl.RealChlID = map.CombUnitID;
                    listChl.Add(chl);
                }
                // The map is read before the delete request goes out, so the log can show what was
                // removed.
                _currentClient.SendDelCombMap(_currNode.DevID);                
                LogAction.WriteLine(LogAction.LogType.DEL_COMB_MAP, _currentClient.UserInfo.UserStr,
                    _currNode.DevID.ToString(), listChl);

                return;
            }
            // Online real devices are never deleted, even if the handler is reached with the menu
            // item disabled.
            if (_currNode.IsOnline)
                return;            
            _currentClient.SendDelOfflineDev(_currNode.DeviceType, _currNode.DevID);
            LogAction.WriteLine(
                LogAction.LogType.DEL_OFFLINE_DEV,
                _currentClient.UserInfo.UserStr,
                _currNode.DeviceType.ToString(),
                new List<Common.Channel>(),
                _currNode.DevID.ToString());
            // 删除树上对应的节点
            RemoveAdvTreeNode(_currNode);
        }

        /// <summary>
        /// Parent and previous sibling are read before removal. Selection then moves to the
        /// previous sibling, or to the parent when the removed node was first. The node must have a
        /// parent, so this suits device nodes, not root server nodes.
        /// </summary>
        private void RemoveAdvTreeNode(Node node)
        {
            Node parent = node.Parent;
            Node prevNode = node.PrevNode;
            parent.Nodes.Remove(node);
            if (prevNode != null)
            {
                this.advTree1.SelectedNode = prevNode;
                return;
            }
            this.advTree1.SelectedNode = parent;
        }
        #endregion

        #region CombMap
        /// <summary>
        /// First the user picks an unused virtual device ID and a remark. Then every BTS channel is
        /// offered in the mapping dialog, with channels already used by existing virtual devices
        /// marked as taken. On OK, the newly mapped channels are turned into CombMap records,
        /// logged, and sent to the server for the chosen ID. The remark is stored under a
        /// per-server key, which needs _currNode to be set.
        /// </summary>
        private void OnAddCombMap_Click()
        {
            // 查询数据库，找出可用的虚拟设备ID
            List<int> exitDevID = _currentClient.LookForAllDevID(DevType.type.virdev);
            
            CurrentView.ChlView.AddCombDevID dlgNum = new CurrentView.ChlView.AddCombDevID();
            // The dialog receives the existing virtual IDs so it can keep the new ID distinct from
            // them.
            dlgNum.ListExitDevID = exitDevID;
            if (dlgNum.ShowDialog() != DialogResult.OK)            
                return;                
            // 映射
            ChlMap.ChlSupperMapView dlg = new ChlMap.ChlSupperMapView();
            // The modify handler sizes the mapping dialog with the same arguments.
            dlg.InitSupperMap(32, 32);
            // 找出所有的炭化通道
            List<Channel> ListChl = _currentClient.LookForAllChls(DevType.type.BTS);
            List<ChlMap.MapNodeChl> listMap = new List<ChlMap.MapNodeChl>();
            foreach (Channel chl in ListChl)
            {
                listMap.Add(new ChlMap.MapNodeChl(chl.DevType, chl.DevID, chl.UnitID, chl.ChlID));
            }
            // After the dialog closes, the result is read back from these listMap entries through
            // IsMaped, MapChannel and the SupperMapReal properties.
            dlg.ListMap = listMap;
            // 查询当前所有的设备的映射
            foreach (int id in exitDevID)
            {                
                List<BTSCS.CombMap> list = _currentClient.LookForCombMap(id);
                foreach (BTSCS.CombMap map in list)
                {                    
                    // Channels held by any existing virtual device are reported as taken, so the
                    // new device cannot claim them.
                    dlg.AddExitNotCurrMap(
                        (Common.DevType.type)map.DevType, map.RealDevID, map.RealUnitID, map.RealChlID);
                }
            }
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                List<BTSCS.CombMap> listCombMap = new List<BTSCS.CombMap>();
                List<Channel> listLog = new List<Channel>();
                foreach (var map in listMap)
                {                    
                    // Only channels mapped to this device are kept; entries owned by another
                    // virtual device are skipped.
                    if (!map.IsMapedInOtherCombDev && map.IsMaped)
                    {
                        BTSCS.CombMap cmbMap = new BTSCS.CombMap();
                        // Every field is narrowed to a byte, so each ID must fit in 0–255.
                        cmbMap.DevType = (byte)map.SupperMapRealDevType;
                        cmbMap.CombDevID = (byte)dlgNum.DevID;
                        cmbMap.CombUnitID = (byte)map.MapChannel.MapUnitID;
                        cmbMap.CombChlID = (byte)map.MapChannel.MapChlID;
                        cmbMap.RealDevID = (byte)map.SupperMapRealDevID;
                        cmbMap.RealUnitID = (byte)map.SupperMapRealUnitID;
                        cmbMap.RealChlID = (byte)map.SupperMapRealChlID;
                        listCombMap.Add(cmbMap);

                        Channel chl = new Channel();
                        chl.DevType = (Common.DevType.type)cmbMap.DevType;
                        chl.DevID = cmbMap.RealDevID;
                        chl.UnitID = cmbMap.RealUnitID;
                        chl.ChlID = cmbMap.RealChlID;
                        // Uses the same field reuse as the delete log: Barcode holds the virtual
                        // channel ID and RealChlID the virtual unit ID.
                        chl.Barcode = cmbMap.CombChlID.ToString();
                        chl.RealChlID = cmbMap.CombUnitID;
                        listLog.Add(chl);  
                    }
                }
                if (listCombMap.Count < 0)
                    return;
                LogAction.WriteLine(               
                    LogAction.LogType.ADD_COMB_MAP,
                    _currentClient.UserInfo.UserStr,
                    dlgNum.DevID.ToString(),
                    listLog);
                // The key joins server IP, the enum name and the new ID. Example: ID 7 gives a key
                // ending in "_virdev_7".
                string strKey =
                    string.Format("{0}_{1}_{2}", _currNode.SvrIP, DevType.type.virdev, dlgNum.DevID);
                _sysConfig.DicDevRemark[strKey] = dlgNum.Remark;
                // The whole list for the new ID is sent in one request.
                _currentClient.SendSetCombMap(dlgNum.DevID, listCombMap);
            }            
        }

        /// <summary>
        /// Edits the map of the virtual device in _currNode. Channels are listed from BTSPlus when
        /// that is the node's real type, and from BTS otherwise. The device's own mappings are
        /// preloaded as editable, and other virtual devices' mappings are marked as taken. Nothing
        /// is sent when the dialog reports no change. Otherwise the full new list replaces the
        /// mapping for this ID.
        /// </summary>
        private void OnModifyCombMap_Click()
        {
            // 查询数据库，找出可用的虚拟设备ID
            List<int> exitDevID = _currentClient.LookForAllDevID(DevType.type.virdev);

            // 映射
            ChlMap.ChlSupperMapView dlg = new ChlMap.ChlSupperMapView();
            dlg.InitSupperMap(32, 32);
            // 找出所有的炭化通道
            Common.DevType.type tmpType = Common.DevType.type.BTS;
            if (_currNode.RealDevType == Common.DevType.type.BTSPlus)
            {
                tmpType = Common.DevType.type.BTSPlus;
            }
            List<Channel> ListChl = _currentClient.LookForAllChls(tmpType);
            List<ChlMap.MapNodeChl> listMap = new List<ChlMap.MapNodeChl>();
            foreach (Channel chl in ListChl)
            {
                listMap.Add(new ChlMap.MapNodeChl(chl.DevType, chl.DevID, chl.UnitID, chl.ChlID));
            }
            dlg.ListMap = listMap;
            // 查询当前所有的设备的映射
            List<Channel> listOld = new List<Channel>();
            foreach (int id in exitDevID)
            {
                List<BTSCS.CombMap> list = _currentClient.LookForCombMap(id);
                foreach (BTSCS.CombMap map in list)
                {
                    if (id == _currNode.DevID)
                    {
                        // The trailing true marks these entries as belonging to the device being
                        // edited, unlike the AddExitNotCurrMap entries below.
                        dlg.AddExitMap((byte)map.CombUnitID, (byte)map.CombChlID,
                            (Common.DevType.type)map.DevType, map.RealDevID, map.RealUnitID, map.RealChlID, true);
                        Channel chlTmp = new Channel();
                        chlTmp.DevType = (Common.DevType.type)map.DevType;
                        chlTmp.DevID = map.RealDevID;
                        chlTmp.UnitID = map.RealUnitID;
                        chlTmp.ChlID = map.RealChlID;                        
                        // This log layout differs from the add and delete logs: RealChlID holds
                        // the virtual channel ID and ChlType the virtual unit ID cast to the enum.
                        // Example: CombUnitID 2 and CombChlID 5 give RealChlID 5 and ChlType value
                        // 2.
                        chlTmp.RealChlID = (int)map.CombChlID;
                        chlTmp.ChlType = (Common.ChlType.type)((int)map.CombUnitID);                        
                        listOld.Add(chlTmp);
                    }
                    else
                    {
                        dlg.AddExitNotCurrMap(
                            (Common.DevType.type)map.DevType, map.RealDevID, map.RealUnitID, map.RealChlID);
                    }                    
                }
            }
            if (dlg.ShowDialog() == DialogResult.OK)
            {                
                // When the dialog reports no change, only a local note is logged and nothing is
                // sent to the server.
                if (!dlg.IsChanged)
                {
                    Common.LogFile.LogHit(string.Format("超级映射未发生改变，不下发到服务器"));
                    return;
                }
                List<BTSCS.CombMap> listCombMap = new List<BTSCS.CombMap>();
                List<Channel> listLogNew = new List<Channel>();
                // The list is rebuilt from scratch, so channels the user unmapped simply drop out
                // of the new set.
                foreach (var map in listMap)
                {
                    if (!map.IsMapedInOtherCombDev && map.IsMaped)
                    {
                        BTSCS.CombMap cmbMap = new BTSCS.CombMap();
                        cmbMap.DevType = (byte)map.SupperMapRealDevType;
                        cmbMap.CombDevID = (byte)_currNode.DevID;
                        cmbMap.CombUnitID = (byte)map.MapChannel.MapUnitID;
                        cmbMap.CombChlID = (byte)map.MapChannel.MapChlID;
                        cmbMap.RealDevID = (byte)map.SupperMapRealDevID;
                        cmbMap.RealUnitID = (byte)map.SupperMapRealUnitID;
                        cmbMap.RealChlID = (byte)map.SupperMapRealChlID;
                        listCombMap.Add(cmbMap);

                        Channel chl = new Channel();
                        chl.DevType = (Common.DevType.type)cmbMap.DevType;
                        chl.DevID = cmbMap.RealDevID;
                        chl.UnitID = cmbMap.RealUnitID;
                        chl.ChlID = cmbMap.RealChlID;
                        chl.RealChlID = (int)cmbMap.CombChlID;
                        chl.ChlType = (Common.ChlType.type)((int)cmbMap.CombUnitID);
                        listLogNew.Add(chl);
                    }
                }
                if (listCombMap.Count < 0)
                    return;
                // Both the old and the new channel lists are logged so the entry shows the change.
                LogAction.WriteLine(
                    LogAction.LogType.MOD_COMB_MAP,
                    _currentClient.UserInfo.UserStr,
                    _currNode.DevID.ToString(),
                    listOld,
                    listLogNew,
                    false);
                _currentClient.SendSetCombMap(_currNode.DevID, listCombMap);
            }
        }
        #endregion        

        #region DelAllOfflineDev
        /// <summary>
        /// Needs a current device or abnormal node and a connected client. Finds that node's server
        /// and collects every offline device or abnormal node among its children and grandchildren.
        /// Each collected node gets a delete request and is removed from the tree. The action is
        /// logged even when no server node is found.
        /// </summary>
        private void OnDelAllOfflineDev_Click()
        {
            if (_currNode == null
                || _currentClient == null || !_currentClient.Connected)
                return;
            if ((_currNode.NodeType != NodeEx.type.device) && (_currNode.NodeType != NodeEx.type.AbnormalDev))
                return;
            NodeEx nodeSvr = LookForSvr(_currNode.SvrIP);
            if (nodeSvr != null)
            {
                List<NodeEx> listDel = new List<NodeEx>();
                // The foreach casts each child to NodeEx, so every node under a server must be a
                // NodeEx.
                foreach (NodeEx node in nodeSvr.Nodes)
                {
                    if (node.NodeType == NodeEx.type.device || node.NodeType == NodeEx.type.AbnormalDev)
                    {
                        if (!node.IsOnline)
                        {
                            listDel.Add(node);
                        }
                    }
                    // Grandchildren are scanned under every child, device or not. Nodes deeper
                    // than two levels are never visited.
                    foreach (NodeEx subNode in node.Nodes)
                    {
                        if (subNode.NodeType == NodeEx.type.device || subNode.NodeType == NodeEx.type.AbnormalDev)
                        {
                            if (!subNode.IsOnline)
                            {
                                listDel.Add(subNode);
                            }
                        }
                    }
                }
                // Removal happens only after collection, because removing nodes while enumerating
                // their Nodes collection would disturb the loops above.
                foreach (NodeEx node in listDel)
                {
                    _currentClient.SendDelOfflineDev(node.DeviceType, node.DevID);
                    // Each node is removed from its own parent, which may be the server node or an
                    // intermediate child.
                    node.Parent.Nodes.Remove(node);
                }
            }
            // The bulk action is logged with a single-space detail rather than a list of devices.
            LogAction.WriteLine(
                LogAction.LogType.DEL_ALL_OFFLINEDEV,
                _currentClient.UserInfo.UserStr,
                " ");
        }
        #endregion        
    }
}
