/*
 * Decides whether each entry of the channel view's right-click menu is enabled: reserve pause,
 * pause pre-time, water map, TOF water map, pressure map, height gauge, temperature curve, BMS
 * sending, BNS sampling position, BIN history and common settings. The methods written out here
 * run an ordered chain of checks and return false at the first check that fails. The checks cover
 * the client type and connection, the selected device node or channels, the Allow permission test
 * and device or server capability flags. The refusal reason goes into the optional menu item's
 * ToolTip, and an empty ToolTip goes with a true result. The BMS sending entries forward to
 * OnMenuBmsOpening, each with its own permission type. Exceptions are caught, logged through
 * LogFile and shown as the tooltip text.
 */
using System;
using System.Collections.Generic;
using Common;
using Common.Resource;
using Network;
using WpfCommon;
using WpfCommon.Models;

namespace WpfBTS.Utils
{
    /// <summary>
    /// 通道界面右键菜单处理
    /// </summary>
    internal partial class ChlViewRightMenuUtil
    {
        #region 保留暂停

        /// <summary>
        /// 是否可以保留暂停
        /// </summary>
        private static bool OnMenuReservePauseOpening(SysConfigParam sysConfig, IClient client, List<Channel> listChl, ChlRightMenuItem menuItem = null)
        {
            // The try wraps every check. Any exception, including a null listChl reaching
            // listChl.Count, becomes a false result with the exception message as the tooltip.
            try
            {
                if (menuItem == null)
                {
                    // When no menu item is passed, a throwaway item is created so later tooltip
                    // writes need no null guards. Its text is then discarded, and only the return
                    // value reaches the caller.
                    menuItem = new ChlRightMenuItem();
                }

                // Client9 connections are refused before any channel is examined. Every method
                // written out here makes this test first.
                if (client is Client9)
                {
                    menuItem.ToolTip = Resource.disableSvrFunc;
                    return false;
                }

                // An empty selection is refused before listChl[0] is read by the permission check
                // below. That read would otherwise throw.
                if (listChl.Count <= 0)
                {
                    menuItem.ToolTip = Resource.selectChlNull;
                    return false;
                }

                // Permission is checked against the first selected channel only. On failure the
                // method returns without writing its own tooltip, leaving whatever Allow set.
                if (!Allow(client, UserManager.type.保留暂停, listChl[0], menuItem))
                {
                    return false;
                }

                // Each selected channel must pass every check, and the loop stops at the first
                // channel that fails. The tooltip therefore reports the first failing check of the
                // first failing channel. For example, if channel one is calibrating and channel
                // two is locked, the tooltip is the calibration text.
                foreach (var chl in listChl)
                {
                    if (chl.Locked)
                    {
                        menuItem.ToolTip = Resource.chlLocked;
                        return false;
                    }

                    // DevType values are compared by order, so any device type numerically below
                    // ZWJ_8 is refused with the upgrade message.
                    if (chl.DevType < DevType.ZWJ_8)
                    {
                        menuItem.ToolTip = Resource.pleaseUpdateZwj;
                        return false;
                    }

                    // A calibrating channel blocks reserve pause. This check appears in the
                    // reserve-pause and clear entries but not in the two pre-time entries below.
                    if (chl.IsCaling)
                    {
                        menuItem.ToolTip = Resource.caliing;
                        return false;
                    }

                    // WorkType.AllowReservePause decides from the channel's work type. One channel
                    // whose work type it rejects blocks the whole selection.
                    if (!WorkType.AllowReservePause(chl.WorkTypee))
                    {
                        menuItem.ToolTip = Resource.workTypeCanNotReservePause;
                        return false;
                    }

                    // Language permission is checked per channel against the UI language
                    // configured in sysConfig.
                    if (!IsLanguageValid(client, chl, sysConfig.Language))
                    {
                        menuItem.ToolTip = Resource.noLanguagePopedom;
                        return false;
                    }
                }
                // Success clears the tooltip so that a reason left by an earlier evaluation of the
                // same item does not remain.
                menuItem.ToolTip = string.Empty;
                return true;
            }
            catch (Exception ex)
            {
                // menuItem cannot be null here: it was assigned at the top of the try, before
                // anything could throw.
                menuItem.ToolTip = ex.Message;
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }
        /// <summary>
        /// 是否可以保留暂停清除
        /// </summary>
        private static bool OnMenuReservePauseClearOpening(SysConfigParam sysConfig, IClient client, List<Channel> listChl, ChlRightMenuItem menuItem = null)
        {
            // Runs the same checks as the reserve-pause test, in the same order. It adds one
            // requirement: at least one selected channel must already hold a reserve pause.
            try
            {
                if (menuItem == null)
                {
                    menuItem = new ChlRightMenuItem();
                }

                if (client is Client9)
                {
                    menuItem.ToolTip = Resource.disableSvrFunc;
                    return false;
                }

                if (listChl.Count <= 0)
                {
                    menuItem.ToolTip = Resource.selectChlNull;
                    return false;
                }

                if (!Allow(client, UserManager.type.保留暂停, listChl[0], menuItem))
                {
                    return false;
                }
                // multi becomes true once any channel has HaveReservePause and never returns to
                // false. Example: with three channels where only the second has one, the loop ends
                // with multi true and the entry is enabled. With none, noReservePauseCurrChl is
                // shown.
                bool multi = false;
                foreach (var chl in listChl)
                {
                    if (chl.Locked)
                    {
                        menuItem.ToolTip = Resource.chlLocked;
                        return false;
                    }

                    if (chl.DevType < DevType.ZWJ_8)
                    {
                        menuItem.ToolTip = Resource.pleaseUpdateZwj;
                        return false;
                    }

                    if (chl.IsCaling)
                    {
                        menuItem.ToolTip = Resource.caliing;
                        return false;
                    }

                    if (!WorkType.AllowReservePause(chl.WorkTypee))
                    {
                        menuItem.ToolTip = Resource.workTypeCanNotReservePause;
                        return false;
                    }

                    if (!IsLanguageValid(client, chl, sysConfig.Language))
                    {
                        menuItem.ToolTip = Resource.noLanguagePopedom;
                        return false;
                    }

                    // Channels without a reserve pause are accepted here, as long as some other
                    // channel in the selection has one.
                    if (chl.HaveReservePause)
                    {
                        multi = true;
                    }
                }

                // This test comes after the loop, so the per-channel refusals (locked, old device,
                // calibrating, work type, language) take priority over the missing-reserve-pause
                // message.
                if (!multi)
                {
                    menuItem.ToolTip = Resource.noReservePauseCurrChl;
                    return false;
                }

                menuItem.ToolTip = string.Empty;
                return true;
            }
            catch (Exception ex)
            {
                menuItem.ToolTip = ex.Message;
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }
        /// <summary>
        /// 是否可以启用预暂停时间菜单
        /// </summary>
        private static bool OnMenuEnablePausePreTimeOpening(SysConfigParam sysConfig, IClient client, List<Channel> listChl, ChlRightMenuItem menuItem = null)
        {
            // Unlike the two methods above, no placeholder item is created; each tooltip write is
            // guarded by a null test instead. These pre-time entries make no IsCaling check.
            try
            {
                if (client is Client9)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.disableSvrFunc;
                    }
                    return false;
                }

                if (listChl.Count <= 0)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.selectChlNull;
                    }
                    return false;
                }

                // Uses the same 保留暂停 permission as the reserve-pause entries, checked against the
                // first channel.
                if (!Allow(client, UserManager.type.保留暂停, listChl[0], menuItem))
                {
                    return false;
                }
                // multi starts true and is cleared by any channel without HaveReservePausePreTime.
                // After the loop it is true only when every selected channel already has a
                // pre-time.
                bool multi = true;
                foreach (var chl in listChl)
                {
                    if (chl.Locked)
                    {
                        if (menuItem != null)
                        {
                            menuItem.ToolTip = Resource.chlLocked;
                        }
                        return false;
                    }

                    if (chl.DevType < DevType.ZWJ_8)
                    {
                        if (menuItem != null)
                        {
                            menuItem.ToolTip = Resource.pleaseUpdateZwj;
                        }
                        return false;
                    }

                    if (!WorkType.AllowReservePause(chl.WorkTypee))
                    {
                        if (menuItem != null)
                        {
                            menuItem.ToolTip = Resource.workTypeCanNotReservePause;
                        }
                        return false;
                    }

                    if (!IsLanguageValid(client, chl, sysConfig.Language))
                    {
                        if (menuItem != null)
                        {
                            menuItem.ToolTip = Resource.noLanguagePopedom;
                        }
                        return false;
                    }

                    // A channel lacking a pre-time does not stop the loop. It only clears multi,
                    // and the remaining channels still go through every check.
                    if (!chl.HaveReservePausePreTime)
                    {
                        multi = false;
                    }
                }

                // The entry is disabled when all selected channels already have a pre-time, and
                // enabled as soon as one lacks it. Example: channels A and B both with a pre-time
                // leave multi true, so the method returns false. If B has none, multi is false and
                // the method returns true.
                if (multi)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.noReservePausePreTimeCurrChl;
                    }
                    return false;
                }

                if (menuItem != null)
                {
                    menuItem.ToolTip = string.Empty;
                }
                return true;
            }
            catch (Exception ex)
            {
                if (menuItem != null)
                {
                    menuItem.ToolTip = ex.Message;
                }
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }
        /// <summary>
        /// 是否可以取消预暂停时间菜单
        /// </summary>
        private static bool OnMenuCancelPausePreTimeOpening(SysConfigParam sysConfig, IClient client, List<Channel> listChl, ChlRightMenuItem menuItem = null)
        {
            // Mirror of the enable test, with the same checks in the same order. It needs at least
            // one selected channel that already has a pre-time to cancel.
            try
            {
                if (client is Client9)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.disableSvrFunc;
                    }
                    return false;
                }

                if (listChl.Count <= 0)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.selectChlNull;
                    }
                    return false;
                }

                if (!Allow(client, UserManager.type.保留暂停, listChl[0], menuItem))
                {
                    return false;
                }
                // multi turns true on the first channel with HaveReservePausePreTime and stays
                // true. The loop still runs to the end, so every channel gets the lock, device,
                // work-type and language checks.
                bool multi = false;
                foreach (var chl in listChl)
                {
                    if (chl.Locked)
                    {
                        if (menuItem != null)
                        {
                            menuItem.ToolTip = Resource.chlLocked;
                        }
                        return false;
                    }

                    if (chl.DevType < DevType.ZWJ_8)
                    {
                        if (menuItem != null)
                        {
                            menuItem.ToolTip = Resource.pleaseUpdateZwj;
                        }
                        return false;
                    }

                    if (!WorkType.AllowReservePause(chl.WorkTypee))
                    {
                        if (menuItem != null)
                        {
                            menuItem.ToolTip = Resource.workTypeCanNotReservePause;
                        }
                        return false;
                    }

                    if (!IsLanguageValid(client, chl, sysConfig.Language))
                    {
                        if (menuItem != null)
                        {
                            menuItem.ToolTip = Resource.noLanguagePopedom;
                        }
                        return false;
                    }

                    if (chl.HaveReservePausePreTime)
                    {
                        multi = true;
                    }
                }

                // With no channel holding a pre-time there is nothing to cancel. The same
                // noReservePausePreTimeCurrChl text is shown here as when enabling is refused.
                if (!multi)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.noReservePausePreTimeCurrChl;
                    }
                    return false;
                }

                if (menuItem != null)
                {
                    menuItem.ToolTip = string.Empty;
                }
                return true;
            }
            catch (Exception ex)
            {
                if (menuItem != null)
                {
                    menuItem.ToolTip = ex.Message;
                }
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }
        #endregion

        #region 水位图
        /// <summary>
        /// 开始水位图
        /// </summary>
        private static bool OnMenuWaterOpenOpening(SysConfigParam sysConfig, IClient client, DeviceTreeNode currNode, Channel currChl, List<Channel> listChl, ChlRightMenuItem menuItem = null)
        {
            // Starting the water map depends mainly on the device tree node, not on the channel
            // list. The node must be online and not BTSV, the user must hold the 水位图 permission
            // and the client must be connected. The device found by LookForDev must also report
            // EnableWater.
            try
            {
                if (client is Client9)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.disableSvrFunc;
                    }
                    return false;
                }

                // currNode is read without a null test, so a null node lands in the catch block
                // and its exception message becomes the tooltip.
                if (!currNode.IsOnline)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.devOffline;
                    }
                    return false;
                }

                // Check order decides the tooltip. An offline BTSV node shows devOffline here,
                // while the TOF water map, pressure map, height gauge and temperature entries test
                // BTSV first and show btsvUnable.
                if (currNode.DevType == DevType.BTSV)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.btsvUnable;
                    }
                    return false;
                }

                // Permission is checked without a channel. On failure this entry replaces whatever
                // Allow wrote with noPopedom, which the other map entries here do not do.
                if (!Allow(client, UserManager.type.水位图, null, menuItem))
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.noPopedom;
                    }
                    return false;
                }

                // The connection test comes after Allow, so a disconnected client that also lacks
                // the permission shows the permission message rather than svrOffline.
                if (client == null || !client.Connected)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.svrOffline;
                    }
                    return false;
                }

                // A current channel and a non-empty list are required, even though the device
                // lookup below uses only the node's RealDevType and DevID.
                if (currChl == null || listChl.Count <= 0)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.selectChlNull;
                    }
                    return false;
                }

                // The lookup uses RealDevType here, as the TOF water map entry does.
                var zwj = client.LookForDev(currNode.RealDevType, currNode.DevID);
                // A null lookup result means the client holds no device matching this node's type
                // and ID.
                if (zwj == null)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.Priralor8CH0Send1;
                    }
                    return false;
                }

                // EnableWater is a capability flag of the found device. When it is false, the
                // tooltip asks for a device upgrade.
                if (!zwj.EnableWater)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.pleaseUpdateZwj;
                    }
                    return false;
                }

                // Clearing the tooltip on success keeps an earlier refusal reason from staying on
                // a reused item.
                if (menuItem != null)
                {
                    menuItem.ToolTip = string.Empty;
                }
                return true;
            }
            catch (Exception ex)
            {
                if (menuItem != null)
                {
                    menuItem.ToolTip = ex.Message;
                }
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 结束水位图
        /// </summary>
        private static bool OnMenuWaterCloseOpening(SysConfigParam sysConfig, IClient client, DeviceTreeNode currNode, Channel currChl, List<Channel> listChl, ChlRightMenuItem menuItem = null)
        {
            // Same chain as starting the water map, but it checks the 结束水位图 permission and keeps
            // the tooltip Allow leaves on refusal.
            try
            {
                if (client is Client9)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.disableSvrFunc;
                    }
                    return false;
                }

                if (!currNode.IsOnline)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.devOffline;
                    }
                    return false;
                }

                if (currNode.DevType == DevType.BTSV)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.btsvUnable;
                    }
                    return false;
                }

                if (!Allow(client, UserManager.type.结束水位图, null, menuItem))
                {
                    return false;
                }

                if (client == null || !client.Connected)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.svrOffline;
                    }
                    return false;
                }

                if (currChl == null || listChl.Count <= 0)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.selectChlNull;
                    }
                    return false;
                }

                // Both water map entries test the same EnableWater flag. Start and stop are
                // therefore enabled under identical device conditions, apart from permission.
                var zwj = client.LookForDev(currNode.RealDevType, currNode.DevID);
                if (zwj == null)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.Priralor8CH0Send1;
                    }
                    return false;
                }

                if (!zwj.EnableWater)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.pleaseUpdateZwj;
                    }
                    return false;
                }

                if (menuItem != null)
                {
                    menuItem.ToolTip = string.Empty;
                }
                return true;
            }
            catch (Exception ex)
            {
                if (menuItem != null)
                {
                    menuItem.ToolTip = ex.Message;
                }
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }
        #endregion

        #region TOF水位图
        /// <summary>
        /// 开始TOF水位图
        /// </summary>
        private static bool OnMenuWaterMapOpening(SysConfigParam sysConfig, IClient client, DeviceTreeNode currNode, ChlRightMenuItem menuItem = null)
        {
            // The TOF water map needs no channel list. It only requires currNode to be a
            // channel-type node of the device tree.
            try
            {
                if (client is Client9)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.disableSvrFunc;
                    }
                    return false;
                }

                // A null node, or a node of another type, is refused first, so the later reads of
                // currNode cannot hit a null reference.
                if (currNode == null || currNode.NodeType != DeviceTreeNodeType.Channel)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.selectDevInDevList;
                    }
                    return false;
                }

                if (currNode.DevType == DevType.BTSV)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.btsvUnable;
                    }
                    return false;
                }

                if (!currNode.IsOnline)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.devOffline;
                    }
                    return false;
                }

                // Permission 查看TOF水位图 is tested before the connection, so a user without it sees
                // the permission refusal even when the server is offline.
                if (!Allow(client, UserManager.type.查看TOF水位图, null, menuItem))
                {
                    return false;
                }

                if (client == null || !client.Connected)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.svrOffline;
                    }
                    return false;
                }

                // This entry looks the device up by RealDevType, as the other map entries do.
                var zwj = client.LookForDev(currNode.RealDevType, currNode.DevID);
                if (zwj == null)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.Priralor8CH0Send1;
                    }
                    return false;
                }

                // It shares the EnableWater flag with the plain water map. A device that allows
                // one allows the other, apart from permission.
                if (!zwj.EnableWater)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.pleaseUpdateZwj;
                    }
                    return false;
                }

                if (menuItem != null)
                {
                    menuItem.ToolTip = string.Empty;
                }
                return true;
            }
            catch (Exception ex)
            {
                if (menuItem != null)
                {
                    menuItem.ToolTip = ex.Message;
                }
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }
        #endregion

        #region 压力图
        /// <summary>
        /// 压力图
        /// </summary>
        private static bool OnMenuPressureMapOpening(SysConfigParam sysConfig, IClient client, DeviceTreeNode currNode, ChlRightMenuItem menuItem = null)
        {
            // Same sequence as the TOF water map entry, but it checks the 压力图 permission and the
            // device's EnablePressureMap flag.
            try
            {
                if (client is Client9)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.disableSvrFunc;
                    }
                    return false;
                }

                if (currNode == null || currNode.NodeType != DeviceTreeNodeType.Channel)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.selectDevInDevList;
                    }
                    return false;
                }

                if (currNode.DevType == DevType.BTSV)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.btsvUnable;
                    }
                    return false;
                }

                if (!currNode.IsOnline)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.devOffline;
                    }
                    return false;
                }

                if (!Allow(client, UserManager.type.压力图, null, menuItem))
                {
                    return false;
                }

                if (client == null || !client.Connected)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.svrOffline;
                    }
                    return false;
                }

                // The device is found by the node's RealDevType and DevID, as in the water map
                // entries, and its EnablePressureMap flag decides the last step.
                var zwj = client.LookForDev(currNode.RealDevType, currNode.DevID);
                if (zwj == null)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.Priralor8CH0Send1;
                    }
                    return false;
                }

                if (!zwj.EnablePressureMap)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.pleaseUpdateZwj;
                    }
                    return false;
                }

                if (menuItem != null)
                {
                    menuItem.ToolTip = string.Empty;
                }
                return true;
            }
            catch (Exception ex)
            {
                if (menuItem != null)
                {
                    menuItem.ToolTip = ex.Message;
                }
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }
        #endregion

        #region 高度规
        /// <summary>
        /// 高度规
        /// </summary>
        private static bool OnMenuHeightGuageMapOpening(SysConfigParam sysConfig, IClient client, DeviceTreeNode currNode, ChlRightMenuItem menuItem = null)
        {
            // Besides the usual node, permission and connection checks, the height gauge needs
            // support on both sides. The client must be a Client whose AllowHeightGuage is set,
            // and the device must report EnableHeightGuage.
            try
            {
                if (client is Client9)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.disableSvrFunc;
                    }
                    return false;
                }

                if (currNode == null || currNode.NodeType != DeviceTreeNodeType.Channel)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.selectDevInDevList;
                    }
                    return false;
                }

                if (currNode.DevType == DevType.BTSV)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.btsvUnable;
                    }
                    return false;
                }

                if (!currNode.IsOnline)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.devOffline;
                    }
                    return false;
                }

                if (!Allow(client, UserManager.type.高度规, null, menuItem))
                {
                    return false;
                }

                if (client == null || !client.Connected)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.svrOffline;
                    }
                    return false;
                }

                // Other IClient implementations are refused with the same disableSvrFunc text used
                // for Client9. This test also makes the cast on the next check valid.
                if (!(client is Client))
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.disableSvrFunc;
                    }
                    return false;
                }

                // A Client without AllowHeightGuage gets pleaseUpgradeSvr, while a device lacking
                // the flag below gets pleaseUpdateZwj. The tooltip thus tells the user which side
                // needs upgrading.
                if (!((Client)client).AllowHeightGuage)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.pleaseUpgradeSvr;
                    }
                    return false;
                }

                // The device lookup runs only after the server-side test passes. A server lacking
                // the feature is reported even when the device is also unsupported.
                var zwj = client.LookForDev(currNode.RealDevType, currNode.DevID);
                if (zwj == null)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.Priralor8CH0Send1;
                    }
                    return false;
                }

                if (!zwj.EnableHeightGuage)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.pleaseUpdateZwj;
                    }
                    return false;
                }

                if (menuItem != null)
                {
                    menuItem.ToolTip = string.Empty;
                }
                return true;
            }
            catch (Exception ex)
            {
                if (menuItem != null)
                {
                    menuItem.ToolTip = ex.Message;
                }
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }
        #endregion

        #region 温度显示模式
        /// <summary>
        /// TOF温度曲线图
        /// </summary>
        internal static bool OnMenuTempModeMapOpening(SysConfigParam sysConfig, IClient client, DeviceTreeNode currNode, ChlRightMenuItem menuItem = null)
        {
            // Declared internal, unlike the map entries above, so other classes in the assembly
            // can call it. It follows the height gauge pattern with the 温度曲线图 permission, the
            // client's AllowTempModeMap and the device's EnableTempModeMap.
            try
            {
                if (client is Client9)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.disableSvrFunc;
                    }
                    return false;
                }

                if (currNode == null || currNode.NodeType != DeviceTreeNodeType.Channel)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.selectDevInDevList;
                    }
                    return false;
                }

                if (currNode.DevType == DevType.BTSV)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.btsvUnable;
                    }
                    return false;
                }

                if (!currNode.IsOnline)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.devOffline;
                    }
                    return false;
                }

                if (!Allow(client, UserManager.type.温度曲线图, null, menuItem))
                {
                    return false;
                }

                if (client == null || !client.Connected)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.svrOffline;
                    }
                    return false;
                }
                // Same type test as the height gauge: only a Client exposes AllowTempModeMap, so
                // other client types stop here.
                if (!(client is Client))
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.disableSvrFunc;
                    }
                    return false;
                }
                if (!((Client)client).AllowTempModeMap)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.pleaseUpgradeSvr;
                    }
                    return false;
                }
                // The device lookup again uses RealDevType and DevID; a missing device and a
                // missing EnableTempModeMap flag give different tooltips.
                var zwj = client.LookForDev(currNode.RealDevType, currNode.DevID);
                if (zwj == null)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.Priralor8CH0Send1;
                    }
                    return false;
                }

                if (!zwj.EnableTempModeMap)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.pleaseUpdateZwj;
                    }
                    return false;
                }

                if (menuItem != null)
                {
                    menuItem.ToolTip = string.Empty;
                }
                return true;
            }
            catch (Exception ex)
            {
                if (menuItem != null)
                {
                    menuItem.ToolTip = ex.Message;
                }
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }
        #endregion

        #region 菜单启用
        /// <summary>
        /// 是否可以菜单发送BMS数据帧
        /// </summary>
        internal static bool OnMenuSendBmsDataFrameOpening(SysConfigParam sysConfig, IClient client, Channel currChl, List<Channel> listChl, ChlRightMenuItem menuItem = null)
        {
            // The BMS-related entries differ only in the UserManager permission type passed to
            // OnMenuBmsOpening. That method makes the whole decision and sets the tooltip.
            return OnMenuBmsOpening(sysConfig, client, currChl, listChl, UserManager.type.发送BMS数据帧, menuItem);
        }

        /// <summary>
        /// 是否可以菜单发送整包bin文件
        /// </summary>
        internal static bool OnMenuAllSendBinOpening(SysConfigParam sysConfig, IClient client, Channel currChl, List<Channel> listChl, ChlRightMenuItem menuItem = null)
        {
            return OnMenuBmsOpening(sysConfig, client, currChl, listChl, UserManager.type.发送可执行bin文件, menuItem);
        }

        /// <summary>
        /// 是否可以菜单DBC通用发送
        /// </summary>
        internal static bool OnMenuSendDbcGeneralOpening(SysConfigParam sysConfig, IClient client, Channel currChl, List<Channel> listChl, ChlRightMenuItem menuItem = null)
        {
            return OnMenuBmsOpening(sysConfig, client, currChl, listChl, UserManager.type.发送DBC通用, menuItem);
        }

        /// <summary>
        /// 是否可以菜单启用发送485BIN文件
        /// </summary>
        internal static bool OnMenuSendRs485BinOpening(SysConfigParam sysConfig, IClient client, Channel currChl, List<Channel> listChl, ChlRightMenuItem menuItem = null)
        {
            return OnMenuBmsOpening(sysConfig, client, currChl, listChl, UserManager.type.发送485BIN文件, menuItem);
        }

        /// <summary>
        /// 是否可以菜单启用发送smbusBIN文件
        /// </summary>
        internal static bool OnMenuSendSmbusBinOpening(SysConfigParam sysConfig, IClient client, Channel currChl, List<Channel> listChl, ChlRightMenuItem menuItem = null)
        {
            return OnMenuBmsOpening(sysConfig, client, currChl, listChl, UserManager.type.发送SMBUSBIN文件, menuItem);
        }

        /// <summary>
        /// 是否可以菜单启用发送全停止发送
        /// </summary>
        internal static bool OnMenuAllStopBmsOpening(SysConfigParam sysConfig, IClient client, Channel currChl, List<Channel> listChl, ChlRightMenuItem menuItem = null)
        {
            return OnMenuBmsOpening(sysConfig, client, currChl, listChl, UserManager.type.全停止发送, menuItem);
        }

        /// <summary>
        /// 是否可以菜单启用发送停止发送DBC
        /// </summary>
        internal static bool OnMenuStopSendDbcOpening(SysConfigParam sysConfig, IClient client, Channel currChl, List<Channel> listChl, ChlRightMenuItem menuItem = null)
        {
            return OnMenuBmsOpening(sysConfig, client, currChl, listChl, UserManager.type.停止发送DBC, menuItem);
        }

        /// <summary>
        /// 是否可以菜单启用发送停止发送485
        /// </summary>
        internal static bool OnMenuStopSendRs485Opening(SysConfigParam sysConfig, IClient client, Channel currChl, List<Channel> listChl, ChlRightMenuItem menuItem = null)
        {
            return OnMenuBmsOpening(sysConfig, client, currChl, listChl, UserManager.type.停止发送485, menuItem);
        }

        /// <summary>
        /// 是否可以菜单启用发送停止发送SMBUS
        /// </summary>
        internal static bool OnMenuStopSendSmbusOpening(SysConfigParam sysConfig, IClient client, Channel currChl, List<Channel> listChl, ChlRightMenuItem menuItem = null)
        {
            return OnMenuBmsOpening(sysConfig, client, currChl, listChl, UserManager.type.停止发送SMBUS, menuItem);
        }

        /// <summary>
        /// 是否可以BNS采样位置图
        /// </summary>
        internal static bool OnMenuBusIndexMapOpening(SysConfigParam sysConfig, IClient currClient, DeviceTreeNode currNode, ChlRightMenuItem menuItem = null)
        {
            // The BNS sampling position map depends only on the node and the connection. The node
            // must be an online channel node of a supported ZWJ_8-range type, the user needs the
            // BNS采样位置图 permission and the client must be connected. No device lookup or capability
            // flag is checked.
            try
            {
                // The client parameter is named currClient here; Client9 is still refused first.
                if (currClient is Client9)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.disableSvrFunc;
                    }
                    return false;
                }

                if (currNode == null || currNode.NodeType != DeviceTreeNodeType.Channel)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.selectDevInDevList;
                    }
                    return false;
                }

                // Online is tested before BTSV here, so an offline BTSV node reports devOffline.
                if (!currNode.IsOnline)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.devOffline;
                    }
                    return false;
                }

                if (currNode.DevType == DevType.BTSV)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.btsvUnable;
                    }
                    return false;
                }

                // Both bounds are inclusive: ZWJ_8 and ZWJ_8_F100 pass, and any DevType value
                // below the first or above the second is refused. The message comes from Resource1
                // rather than Resource and is filled with the display text from DevType.Text.
                if (currNode.DevType < DevType.ZWJ_8 || currNode.DevType > DevType.ZWJ_8_F100)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = string.Format(Resource1.NotSupportedDevType, DevType.Text(currNode.DevType));
                    }
                    return false;
                }

                // Permission comes after the device-type range test here. An unsupported device
                // shows the type message even for a user without the permission.
                if (!Allow(currClient, UserManager.type.BNS采样位置图, null, menuItem))
                {
                    return false;
                }

                // The null and connection test follows Allow, so Allow receives the client before
                // it has been tested for null.
                if (currClient == null || !currClient.Connected)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.svrOffline;
                    }
                    return false;
                }

                if (menuItem != null)
                {
                    menuItem.ToolTip = string.Empty;
                }
                return true;
            }
            catch (Exception ex)
            {
                if (menuItem != null)
                {
                    menuItem.ToolTip = ex.Message;
                }
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 是否可以菜单启用发送停止发送BMS数据帧
        /// </summary>
        internal static bool OnMenuStopBmsDataFrameOpening(SysConfigParam sysConfig, IClient client, Channel currChl, List<Channel> listChl, ChlRightMenuItem menuItem = null)
        {
            // Same forwarding as the other BMS entries, with the 停止发送BMS数据帧 permission.
            return OnMenuBmsOpening(sysConfig, client, currChl, listChl, UserManager.type.停止发送BMS数据帧, menuItem);
        }

        /// <summary>
        /// 是否可以菜单启用BIN历史数据
        /// </summary>
        internal static bool OnMenuBinDataHistoryOpening(SysConfigParam sysConfig, IClient client, List<Channel> listChl, ChlRightMenuItem menuItem = null)
        {
            // BIN history needs only a non-Client9 client, a non-empty channel list and the
            // BIN历史数据 permission. No connection, lock, language or device checks are made.
            try
            {
                if (client is Client9)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.disableSvrFunc;
                    }
                    return false;
                }

                if (listChl.Count <= 0)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.selectChlNull;
                    }
                    return false;
                }

                // The permission check is passed null for the channel, even though channels are
                // selected.
                if (!Allow(client, UserManager.type.BIN历史数据, null, menuItem))
                {
                    return false;
                }

                if (menuItem != null)
                {
                    menuItem.ToolTip = string.Empty;
                }
                return true;
            }
            catch (Exception ex)
            {
                if (menuItem != null)
                {
                    menuItem.ToolTip = ex.Message;
                }
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 公共设置
        /// </summary>
        internal static bool OnMenuCommonSet(SysConfigParam sysConfig, IClient client, List<Channel> listChl, ChlRightMenuItem menuItem = null)
        {
            // Common settings ignore sysConfig and listChl. Only the Client9 test and the 公共设置
            // permission decide the result.
            try
            {
                if (client is Client9)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.disableSvrFunc;
                    }
                    return false;
                }

                // No channel test precedes this, so this method itself requires no channel
                // selection.
                if (!Allow(client, UserManager.type.公共设置, null, menuItem))
                {
                    return false;
                }

                if (menuItem != null)
                {
                    menuItem.ToolTip = string.Empty;
                }
                return true;
            }
            catch (Exception ex)
            {
                if (menuItem != null)
                {
                    menuItem.ToolTip = ex.Message;
                }
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }
        #endregion
    }
}
