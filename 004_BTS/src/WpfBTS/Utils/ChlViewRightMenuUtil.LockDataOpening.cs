/*
 * Decides whether each command of the channel view's right-click menu may be enabled, given a
 * client, a selection and a language. Each method runs its checks in a fixed order and stops at
 * the first failure, returning false and usually writing that reason as a localized ToolTip on the
 * menu item; on success it clears the ToolTip and returns true. Clients of type Client9 take a
 * shorter path in several methods, skipping the permission and language checks, or are refused
 * outright. Permission goes through Allow with the first selected channel, and any exception is
 * logged and turned into the ToolTip text with a false result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Network;
using WpfCommon.Models;
using Common.Resource;
using Type = Common.WorkType.type;
using WpfCommon;

namespace WpfBTS.Utils
{
    //通道视图的右击菜单相关
    partial class ChlViewRightMenuUtil
    {
        /// <summary>
        /// 重新采集
        /// </summary>
        private static bool OnMenuResetStepOpening(SysConfigParam sysConfig, IClient client, List<Channel> listChl, ChlRightMenuItem menuItem = null)
        {
            try
            {
                // Callers may omit the item; the throwaway item lets the checks below write
                // tooltips freely, so only the returned bool matters to such a caller.
                if (menuItem == null) menuItem = new ChlRightMenuItem();
                // A Client9 connection needs neither the permission nor the language check, and is
                // judged only on selection, lock state, online state and the Client9 work-type
                // rule.
                if (client is Client9)
                {
                    if (listChl.Count <= 0)
                    {
                        if (menuItem != null) menuItem.ToolTip = Resource.selectChlNull;
                        return false;
                    }
                    // The lock check covers the whole selection before the count check, so two
                    // channels with one of them locked report chlLocked rather than
                    // selectChlCountErr.
                    foreach (var item in listChl)
                    {
                        if (item.Locked)
                        {
                            if (menuItem != null) menuItem.ToolTip = Resource.chlLocked;
                            return false;
                        }
                    }
                    // Reset works on exactly one channel; a selection of two unlocked channels
                    // stops here.
                    if (listChl.Count != 1)
                    {
                        if (menuItem != null) menuItem.ToolTip = Resource.selectChlCountErr;
                        return false;
                    }
                    // Online state is tested only after the count check, so it applies to the
                    // single chosen channel.
                    if (!listChl[0].IsOnline)
                    {
                        if (menuItem != null) menuItem.ToolTip = Resource.chlOffline;
                        return false;
                    }
                    // AllowResetStep9s is the Client9 work-type rule; the other branch uses
                    // AllowResetStep instead.
                    if (WorkType.AllowResetStep9s(listChl[0].WorkTypee))
                    {
                        if (menuItem != null) menuItem.ToolTip = string.Empty;
                        return (true);
                    }
                    else
                    {
                        if (menuItem != null) menuItem.ToolTip = Resource.workTypeCanNotReset;
                        return (false);
                    }
                }
                else
                {
                    // Any other client kind lands here, including one that is neither Client9 nor
                    // Client.
                    if (listChl.Count <= 0)
                    {
                        menuItem.ToolTip = Resource.selectChlNull;
                        return false;
                    }
                    // Each selected channel must be unlocked and pass the language check for the
                    // configured language, even though only the first channel is used afterwards.
                    foreach (var item in listChl)
                    {
                        if (item.Locked)
                        {
                            menuItem.ToolTip = Resource.chlLocked;
                            return false;
                        }
                        if (!IsLanguageValid(client, item, sysConfig.Language))
                        {
                            menuItem.ToolTip = Resource.noLanguagePopedom;
                            return false;
                        }
                    }
                    // Permission is judged for the first channel only; when Allow refuses, this
                    // method returns at once and leaves the ToolTip as Allow left it.
                    if (!Allow(client, UserManager.type.BTSStepArcgh, listChl[0], menuItem)) return false;
                    if (listChl.Count != 1)
                    {
                        menuItem.ToolTip = Resource.selectChlCountErr;
                        return false;
                    }
                    if (!listChl[0].IsOnline)
                    {
                        menuItem.ToolTip = Resource.chlOffline;
                        return false;
                    }
                    // Calibration is tested before the auxiliary link, so a calibrating channel
                    // whose auxiliary link is also offline shows the calibration reason.
                    if (listChl[0].IsCaling)
                    {
                        if (menuItem != null) menuItem.ToolTip = Resource.caliing;
                        return false;
                    }
                    // Besides the channel itself, its auxiliary link must be online too.
                    if (!listChl[0].IsAuxOnline)
                    {
                        menuItem.ToolTip = Resource.auxChlOffline;
                        return (false);
                    }
                    if (WorkType.AllowResetStep(listChl[0].WorkTypee))
                    {
                        menuItem.ToolTip = string.Empty;
                        return (true);
                    }
                    else
                    {
                        menuItem.ToolTip = Resource.workTypeCanNotReset;
                        return (false);
                    }
                }
            }
            catch (Exception error)
            {
                // A null listChl throws at its Count and ends here: the exception message becomes
                // the ToolTip, and the item stays disabled.
                menuItem.ToolTip = error.Message;
                // The log entry carries the full exception text, including the stack trace, while
                // the ToolTip shows only the message.
                LogFile.LogErr(string.Format(" {0}", error.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 重新采集条码
        /// </summary>
        private static bool OnMenuResetBarcodeOpening(SysConfigParam sysConfig, IClient client, List<Channel> listChl, ChlRightMenuItem menuItem = null)
        {
            // Unlike the other methods, a null menuItem is not replaced here, so every ToolTip
            // write is guarded and a caller passing none gets only the bool.
            try
            {
                // Barcode reset is allowed only when the server address equals the loopback string
                // exactly, so any other text, even a host name for the same machine, counts as
                // remote.
                if (client.SvrIP != "127.0.0.1")
                {
                    if (menuItem != null) menuItem.ToolTip = Resource.localModeOnly;
                    return false;
                }
                if (client is Client9)
                {
                    // An empty selection reports selectChlCountErr here, not the selectChlNull
                    // used by most other methods.
                    if (listChl.Count <= 0)
                    {
                        if (menuItem != null) menuItem.ToolTip = Resource.selectChlCountErr;
                        return false;
                    }
                    if (!client.Connected)
                    {
                        if (menuItem != null) menuItem.ToolTip = Resource.svrOffline;
                        return false;
                    }

                    // Every selected channel must be online and outside the Finish and Ready work
                    // types; for Client9 there is no lock, permission or language check.
                    foreach (var item in listChl)
                    {
                        if (!item.IsOnline)
                        {
                            if (menuItem != null) menuItem.ToolTip = Resource.chlOffline;
                            return false;
                        }
                        if (item.WorkTypee == Type.Finish || item.WorkTypee == Type.Ready)
                        {
                            if (menuItem != null) menuItem.ToolTip = Resource.workTypeCanNotReset;
                            return false;
                        }
                    }
                    if (menuItem != null) menuItem.ToolTip = string.Empty;
                    return (true);
                }
                else if (client is Client)
                {
                    if (listChl.Count <= 0)
                    {
                        if (menuItem != null) menuItem.ToolTip = Resource.selectChlCountErr;
                        return false;
                    }
                    if (!client.Connected)
                    {
                        if (menuItem != null) menuItem.ToolTip = Resource.svrOffline;
                        return false;
                    }
                    // For a Client, the connection is checked before permission, and Allow sees
                    // only the first channel; the language check then covers each channel.
                    if (!Allow(client, UserManager.type.BTSGetPosDataArch, listChl[0], menuItem)) return false;
                    foreach (var item in listChl)
                    {
                        if (!IsLanguageValid(client, item, sysConfig.Language))
                        {
                            if (menuItem != null) menuItem.ToolTip = Resource.noLanguagePopedom;
                            return false;
                        }
                    }
                    if (menuItem != null) menuItem.ToolTip = string.Empty;
                    return (true);
                }
                // A client that is neither Client9 nor Client is refused without any ToolTip
                // change.
                return (false);
            }
            catch (Exception error)
            {
                // The guard keeps a caller-omitted item from raising a second exception inside the
                // handler.
                if (menuItem != null) menuItem.ToolTip = error.Message;
                LogFile.LogErr(string.Format(" {0}", error.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 步骤拷贝
        /// </summary>
        private static bool OnMenuStepCopyOpening(SysConfigParam sysConfig, IClient client, List<Channel> listChl, ChlRightMenuItem menuItem = null)
        {
            try
            {
                if (menuItem == null) menuItem = new ChlRightMenuItem();
                if (listChl.Count <= 0)
                {
                    menuItem.ToolTip = Resource.selectChlNull;
                    return false;
                }
                // An empty selection is reported before permission is asked, while a multi-channel
                // selection passes through Allow first and only then fails the count check below.
                if (!Allow(client, UserManager.type.BTSStepCopyArch, listChl[0], menuItem)) return false;
                if (listChl.Count == 1)
                {
                    // Calibration is tested before language and online state, so it is the reason
                    // shown when several apply.
                    if (listChl[0].IsCaling)
                    {
                        if (menuItem != null) menuItem.ToolTip = Resource.caliing;
                        return false;
                    }
                    // The language is checked first; it passes for an offline channel, which ends
                    // in the offline tooltip.
                    if (!IsLanguageValid(client, listChl[0], sysConfig.Language))
                    {
                        menuItem.ToolTip = Resource.noLanguagePopedom;
                        return false;
                    }
                    // Only an online channel succeeds; offline is the last reason this method can
                    // report.
                    if (listChl[0].IsOnline)
                    {
                        menuItem.ToolTip = string.Empty;
                        return true;
                    }
                    menuItem.ToolTip = Resource.chlOffline;
                    return false;
                }
                else
                {
                    menuItem.ToolTip = Resource.selectChlCountErr;
                    return false;
                }
            }
            catch (Exception error)
            {
                menuItem.ToolTip = error.Message;
                LogFile.LogErr(string.Format(" {0}", error.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 加锁
        /// </summary>
        private static bool OnMenuLockOpening(SysConfigParam sysConfig, IClient client, Channel chl, ChlRightMenuItem menuItem = null)
        {
            try
            {
                if (menuItem == null) menuItem = new ChlRightMenuItem();
                // A Client9 connection only needs a selected, unlocked channel; permission and
                // language are not checked.
                if (client is Client9)
                {
                    if (chl == null)
                    {
                        if (menuItem != null) menuItem.ToolTip = Resource.selectChlNull;
                        return false;
                    }
                    if (chl.Locked)
                    {
                        if (menuItem != null) menuItem.ToolTip = Resource.chlLocked;
                        return false;
                    }

                    if (menuItem != null) menuItem.ToolTip = string.Empty;
                    return (true);
                }
                else
                {
                    // Allow runs before the null test and so receives chl even when it is null; a
                    // refusal returns false before selectChlNull can be shown.
                    if (!Allow(client, UserManager.type.ChlLock, chl, menuItem)) return false;
                    if (chl == null)
                    {
                        menuItem.ToolTip = Resource.selectChlNull;
                        return false;
                    }
                    if (chl.Locked)
                    {
                        menuItem.ToolTip = Resource.chlLocked;
                        return false;
                    }
                    // The language check comes last, so a locked channel reports chlLocked even
                    // when the language would also fail.
                    if (!IsLanguageValid(client, chl, sysConfig.Language))
                    {
                        menuItem.ToolTip = Resource.noLanguagePopedom;
                        return false;
                    }
                    menuItem.ToolTip = string.Empty;
                    return true;
                }
            }
            catch (Exception error)
            {
                // menuItem was replaced at the top when null, so this write needs none of the
                // guards used in OnMenuResetBarcodeOpening.
                menuItem.ToolTip = error.Message;
                LogFile.LogErr(string.Format(" {0}", error.ToString()));
                return false;
            }
        }
        /// <summary>
        /// 解锁
        /// </summary>
        private static bool OnMenuUnLockOpening(SysConfigParam sysConfig, IClient client, Channel chl, ChlRightMenuItem menuItem = null)
        {
            try
            {
                if (menuItem == null) menuItem = new ChlRightMenuItem();
                // Mirrors the lock check with the lock state inverted: only a locked channel can
                // be unlocked, and the same ChlLock permission governs both commands.
                if (client is Client9)
                {
                    if (chl == null)
                    {
                        if (menuItem != null) menuItem.ToolTip = Resource.selectChlNull;
                        return false;
                    }
                    if (!chl.Locked)
                    {
                        if (menuItem != null) menuItem.ToolTip = Resource.chlUnlocked;
                        return false;
                    }

                    if (menuItem != null) menuItem.ToolTip = string.Empty;
                    return (true);
                }
                else
                {
                    if (!Allow(client, UserManager.type.ChlLock, chl, menuItem)) return false;
                    if (chl == null)
                    {
                        menuItem.ToolTip = Resource.selectChlNull;
                        return false;
                    }
                    if (!chl.Locked)
                    {
                        menuItem.ToolTip = Resource.chlUnlocked;
                        return false;
                    }
                    if (!IsLanguageValid(client, chl, sysConfig.Language))
                    {
                        menuItem.ToolTip = Resource.noLanguagePopedom;
                        return false;
                    }
                    menuItem.ToolTip = string.Empty;
                    return true;
                }
            }
            catch (Exception error)
            {
                menuItem.ToolTip = error.Message;
                LogFile.LogErr(string.Format(" {0}", error.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 点亮
        /// </summary>
        private static bool OnMenuLightOpening(SysConfigParam sysConfig, IClient client, Channel chl, ChlRightMenuItem menuItem = null)
        {
            try
            {
                if (menuItem == null) menuItem = new ChlRightMenuItem();
                // Lighting is unavailable on Client9, which is refused before any permission
                // check.
                if (client is Client9)
                {
                    if (menuItem != null) menuItem.ToolTip = Resource.disableSvrFunc;
                    return false;
                }
                // Permission is asked before the null test, so Allow receives chl even when
                // nothing is selected.
                if (!Allow(client, UserManager.type.BTSLight, chl, menuItem)) return false;
                if (chl == null)
                {
                    menuItem.ToolTip = Resource.selectChlNull;
                    return false;
                }
                if (chl.IsCaling)
                {
                    if (menuItem != null) menuItem.ToolTip = Resource.caliing;
                    return false;
                }
                // BarcodePosScan is refused on its own, whatever AllowLight says for it; that is
                // the one work type the unlight check accepts, so for a given channel Light and
                // UnLight are never enabled together.
                if ((chl.WorkTypee == Type.BarcodePosScan) || (!WorkType.AllowLight(chl.WorkTypee)))
                {
                    menuItem.ToolTip = Resource.workTypeCanNotLight;
                    return false;
                }
                if (!IsLanguageValid(client, chl, sysConfig.Language))
                {
                    menuItem.ToolTip = Resource.noLanguagePopedom;
                    return false;
                }
                menuItem.ToolTip = string.Empty;
                return true;
            }
            catch (Exception error)
            {
                menuItem.ToolTip = error.Message;
                LogFile.LogErr(string.Format(" {0}", error.ToString()));
                return false;
            }
        }
        /// <summary>
        /// 撤消点亮
        /// </summary>
        private static bool OnMenuUnLightOpening(SysConfigParam sysConfig, IClient client, Channel chl, ChlRightMenuItem menuItem = null)
        {
            try
            {
                if (menuItem == null) menuItem = new ChlRightMenuItem();
                if (client is Client9)
                {
                    if (menuItem != null) menuItem.ToolTip = Resource.disableSvrFunc;
                    return false;
                }
                if (!Allow(client, UserManager.type.BTSUnLight, chl, menuItem)) return false;
                if (chl == null)
                {
                    menuItem.ToolTip = Resource.selectChlNull;
                    return false;
                }
                if (chl.IsCaling)
                {
                    if (menuItem != null) menuItem.ToolTip = Resource.caliing;
                    return false;
                }
                // Only a channel in the BarcodePosScan work type can be unlit.
                if (chl.WorkTypee != Type.BarcodePosScan)
                {
                    menuItem.ToolTip = Resource.workTypeCanNotUnLight;
                    return false;
                }
                if (!IsLanguageValid(client, chl, sysConfig.Language))
                {
                    menuItem.ToolTip = Resource.noLanguagePopedom;
                    return false;
                }
                menuItem.ToolTip = string.Empty;
                return true;
            }
            catch (Exception error)
            {
                menuItem.ToolTip = error.Message;
                LogFile.LogErr(string.Format(" {0}", error.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 清除报警
        /// </summary>
        private static bool OnMenuResetAlarmOpening(SysConfigParam sysConfig, IClient client, Channel currChl, ChlRightMenuItem menuItem = null)
        {
            try
            {
                if (menuItem == null) menuItem = new ChlRightMenuItem();
                // No Client9 branch or lock test applies here; the checks run permission,
                // selection, online state, work type, then language.
                if (!Allow(client, UserManager.type.BTSResetAlarm, currChl, menuItem)) return false;
                if (currChl == null)
                {
                    menuItem.ToolTip = Resource.selectChlNull;
                    return false;
                }
                if (!currChl.IsOnline)
                {
                    menuItem.ToolTip = Resource.chlOffline;
                    return false;
                }
                if (!WorkType.AllowResetAlarm(currChl.WorkTypee))
                {
                    menuItem.ToolTip = Resource.workTypeCanNotResetAlarm;
                    return false;
                }
                if (!IsLanguageValid(client, currChl, sysConfig.Language))
                {
                    menuItem.ToolTip = Resource.noLanguagePopedom;
                    return false;
                }
                menuItem.ToolTip = string.Empty;
                return true;
            }
            catch (Exception error)
            {
                menuItem.ToolTip = error.Message;
                LogFile.LogErr(string.Format(" {0}", error.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 图象设置
        /// </summary>
        private static bool OnMenuSetMapOpening(SysConfigParam sysConfig, IClient currClient, DeviceTreeNode currNode, ChlRightMenuItem menuItem = null)
        {
            try
            {
                if (menuItem == null) menuItem = new ChlRightMenuItem();
                // This command acts on a device node from the device tree, not on channels; any
                // other node type, or no node at all, is refused.
                if ((currNode == null) || (currNode.NodeType != WpfCommon.DeviceTreeNodeType.Device))
                {
                    menuItem.ToolTip = Resource.selectDevInDevList;
                    return false;
                }
                if (!currNode.IsOnline)
                {
                    menuItem.ToolTip = Resource.devOffline;
                    return false;
                }
                // BTSV devices are refused whatever their online or work state.
                if (currNode.DevType == Common.DeviceType.BTSV)
                {
                    menuItem.ToolTip = Resource.btsvUnable;
                    return false;
                }
                // Permission is asked with no channel, since the target is a whole device.
                if (!Allow(currClient, UserManager.type.BTSSetMap, null, menuItem)) return false;
                // currClient is null-tested only here, after Allow has already received it.
                if ((currClient == null) || (!currClient.Connected))
                {
                    menuItem.ToolTip = Resource.svrOffline;
                    return false;
                }
                // In auto-line start mode every channel of the device must be in a work type that
                // AllowMap accepts, and a device with no channels passes the loop; outside that
                // mode the channels' work types are not consulted.
                if (SystemSet.IsAutoLineStartMode(sysConfig.sysSet.StartModee))
                {
                    List<Channel> listChl = currClient.LookForChls(currNode.DevType, currNode.DevID);
                    foreach (var item in listChl)
                    {
                        if (!WorkType.AllowMap(item.WorkTypee))
                        {
                            menuItem.ToolTip = Resource.chlNotFinish;
                            return false;
                        }
                    }
                }
                menuItem.ToolTip = string.Empty;
                return true;
            }
            catch (Exception error)
            {
                menuItem.ToolTip = error.Message;
                LogFile.LogErr(string.Format(" {0}", error.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 通道信息
        /// </summary>
        private static bool OnMenuChlInfoOpening(SysConfigParam sysConfig, IClient client, List<Channel> listChl, ChlRightMenuItem menuItem = null)
        {
            try
            {
                if (menuItem == null) menuItem = new ChlRightMenuItem();
                if (listChl.Count <= 0)
                {
                    menuItem.ToolTip = Resource.selectChlNull;
                    return false;
                }
                // Permission is checked before the count, so a two-channel selection without
                // permission shows Allow's refusal rather than selectChlCountErr.
                if (!Allow(client, UserManager.type.BTSChlInfo, listChl[0], menuItem)) return false;
                if (listChl.Count != 1)
                {
                    menuItem.ToolTip = Resource.selectChlCountErr;
                    return false;
                }
                // client is null-tested only here, after Allow has already received it.
                if ((client == null) || (!client.Connected))
                {
                    menuItem.ToolTip = Resource.svrOffline;
                    return false;
                }
                menuItem.ToolTip = string.Empty;
                return true;
            }
            catch (Exception error)
            {
                menuItem.ToolTip = error.Message;
                LogFile.LogErr(string.Format(" {0}", error.ToString()));
                return false;
            }
        }
        /// <summary>
        /// 清除通道标志
        /// </summary>
        private static bool OnMenuClearFlagOpening(SysConfigParam sysConfig, IClient client, Channel currChl, ChlRightMenuItem menuItem = null)
        {
            try
            {
                if (menuItem == null) menuItem = new ChlRightMenuItem();
                // The owning device is looked up before the permission check; with no channel
                // selected it stays null, but the selection test returns first, so a missing
                // selection never shows devOffline.
                Device currDev = null;
                if (currChl != null) currDev = client.LookForDev(currChl.DevType, currChl.DevID);
                if (!Allow(client, UserManager.type.BTSClearChlFlag, currChl, menuItem)) return false;
                if (currChl == null)
                {
                    menuItem.ToolTip = Resource.selectChlNull;
                    return false;
                }
                // The device, not the channel, must be online, and a null lookup result is treated
                // as offline.
                if ((currDev == null) || (!currDev.IsOnline))
                {
                    menuItem.ToolTip = Resource.devOffline;
                    return false;
                }
                if (currChl.Locked)
                {
                    menuItem.ToolTip = Resource.chlLocked;
                    return false;
                }
                // AllowClearFlag holds the work-type rule and is called here with true as its
                // second argument.
                if (!WorkType.AllowClearFlag(currChl.WorkTypee, true))
                {
                    menuItem.ToolTip = Resource.workTypeCanNotClearFlag;
                    return false;
                }
                if (!IsLanguageValid(client, currChl, sysConfig.Language))
                {
                    menuItem.ToolTip = Resource.noLanguagePopedom;
                    return false;
                }
                menuItem.ToolTip = string.Empty;
                return true;
            }
            catch (Exception error)
            {
                menuItem.ToolTip = error.Message;
                LogFile.LogErr(string.Format(" {0}", error.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 图表另存为报告格式
        /// </summary>
        private static bool OnMenuDataSaveAsReportOpening(SysConfigParam sysConfig, IClient client, List<Channel> listChl, ChlRightMenuItem menuItem = null)
        {
            try
            {
                if (menuItem == null) menuItem = new ChlRightMenuItem();
                // Client9 is refused first; after the permission check any other non-Client
                // connection is refused the same way, which makes the cast below valid.
                if (client is Client9)
                {
                    if (menuItem != null) menuItem.ToolTip = Resource.disableSvrFunc;
                    return false;
                }
                // This selection test runs before Allow, so an empty selection never reaches the
                // permission check.
                if (listChl.Count <= 0)
                {
                    menuItem.ToolTip = Resource.selectChlNull;
                    return false;
                }
                if (!Allow(client, UserManager.type.BTSSaveChlData, listChl[0], menuItem)) return false;
                if (!(client is Client))
                {
                    if (menuItem != null) menuItem.ToolTip = Resource.disableSvrFunc;
                    return false;
                }
                // The server must report AllowDownloadNdc; otherwise the ToolTip asks for a server
                // upgrade rather than naming a selection problem.
                if (!((Client)client).AllowDownloadNdc)
                {
                    if (menuItem != null) menuItem.ToolTip = Resource.pleaseUpgradeSvr;
                    return false;
                }
                menuItem.ToolTip = string.Empty;
                return true;
            }
            catch (Exception error)
            {
                menuItem.ToolTip = error.Message;
                LogFile.LogErr(string.Format(" {0}", error.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 图表另存为阶段格式
        /// </summary>
        private static bool OnMenuDataSaveAsNdaOpening(SysConfigParam sysConfig, IClient client, List<Channel> listChl, ChlRightMenuItem menuItem = null)
        {
            try
            {
                if (menuItem == null) menuItem = new ChlRightMenuItem();
                // Saving as Nda needs only a non-empty selection and the BTSSaveChlData permission
                // for the first channel, with no client type, connection or locality test.
                if (listChl.Count <= 0)
                {
                    menuItem.ToolTip = Resource.selectChlNull;
                    return false;
                }
                if (!Allow(client, UserManager.type.BTSSaveChlData, listChl[0], menuItem)) return false;
                menuItem.ToolTip = string.Empty;
                return true;
            }
            catch (Exception error)
            {
                menuItem.ToolTip = error.Message;
                LogFile.LogErr(string.Format(" {0}", error.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 图表另存为Excel格式
        /// </summary>
        private static bool OnMenuDataSaveAsExcelOpening(SysConfigParam sysConfig, IClient client, List<Channel> listChl, ChlRightMenuItem menuItem = null)
        {
            try
            {
                // The same checks as OnMenuDataSaveAsNdaOpening, in the same order.
                if (menuItem == null) menuItem = new ChlRightMenuItem();
                if (listChl.Count <= 0)
                {
                    menuItem.ToolTip = Resource.selectChlNull;
                    return false;
                }
                if (!Allow(client, UserManager.type.BTSSaveChlData, listChl[0], menuItem)) return false;
                menuItem.ToolTip = string.Empty;
                return true;
            }
            catch (Exception error)
            {
                menuItem.ToolTip = error.Message;
                LogFile.LogErr(string.Format(" {0}", error.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 自动备份(通道菜单项)
        /// </summary>
        private static bool OnMenuAutoBackupOpening(SysConfigParam sysConfig, IClient client, List<Channel> listChl, ChlRightMenuItem menuItem = null)
        {
            try
            {
                if (menuItem == null) menuItem = new ChlRightMenuItem();
                // An empty selection reports noChl, a different resource from the selectChlNull
                // used elsewhere.
                if (listChl.Count <= 0)
                {
                    menuItem.ToolTip = Resource.noChl;
                    return false;
                }
                // The count is checked before permission here, so a multi-channel selection
                // reports selectChlCountErr without consulting Allow.
                if (listChl.Count != 1)
                {
                    menuItem.ToolTip = Resource.selectChlCountErr;
                    return false;
                }
                if (!Allow(client, UserManager.type.ChlAutoBackup, listChl[0], menuItem)) return false;
                menuItem.ToolTip = string.Empty;
                return true;
            }
            catch (Exception error)
            {
                menuItem.ToolTip = error.Message;
                LogFile.LogErr(string.Format(" {0}", error.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 导出使能
        /// </summary>
        private static bool OnMenuExportOpening(SysConfigParam sysConfig, IClient client, List<Channel> listChl, ChlRightMenuItem menuItem = null)
        {
            try
            {
                if (menuItem == null) menuItem = new ChlRightMenuItem();
                // Export, GF report and curve compare share one sequence: refuse Client9, require
                // the loopback server string, require a selection, then ask permission for the
                // first channel.
                if (client is Client9)
                {
                    if (menuItem != null) menuItem.ToolTip = Resource.disableSvrFunc;
                    return false;
                }
                if (client.SvrIP != "127.0.0.1")
                {
                    menuItem.ToolTip = Resource.localModeOnly;
                    return false;
                }
                if (listChl.Count <= 0)
                {
                    menuItem.ToolTip = Resource.selectChlNull;
                    return false;
                }
                if (!Allow(client, UserManager.type.BTSSaveChlData, listChl[0], menuItem)) return false;
                menuItem.ToolTip = string.Empty;
                return true;
            }
            catch (Exception error)
            {
                menuItem.ToolTip = error.Message;
                LogFile.LogErr(string.Format(" {0}", error.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 国防报告使能
        /// </summary>
        private static bool OnMenuGFReportOpening(SysConfigParam sysConfig, IClient client, List<Channel> listChl, ChlRightMenuItem menuItem = null)
        {
            try
            {
                if (menuItem == null) menuItem = new ChlRightMenuItem();
                // The same sequence as the export check, with the same BTSSaveChlData permission.
                if (client is Client9)
                {
                    if (menuItem != null) menuItem.ToolTip = Resource.disableSvrFunc;
                    return false;
                }
                if (client.SvrIP != "127.0.0.1")
                {
                    menuItem.ToolTip = Resource.localModeOnly;
                    return false;
                }
                if (listChl.Count <= 0)
                {
                    menuItem.ToolTip = Resource.selectChlNull;
                    return false;
                }
                if (!Allow(client, UserManager.type.BTSSaveChlData, listChl[0], menuItem)) return false;
                menuItem.ToolTip = string.Empty;
                return true;
            }
            catch (Exception error)
            {
                menuItem.ToolTip = error.Message;
                LogFile.LogErr(string.Format(" {0}", error.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 曲线比较使能
        /// </summary>
        private static bool OnMenuCurveCompareOpening(SysConfigParam sysConfig, IClient client, List<Channel> listChl, ChlRightMenuItem menuItem = null)
        {
            try
            {
                if (menuItem == null) menuItem = new ChlRightMenuItem();
                if (client is Client9)
                {
                    if (menuItem != null) menuItem.ToolTip = Resource.disableSvrFunc;
                    return false;
                }
                if (client.SvrIP != "127.0.0.1")
                {
                    menuItem.ToolTip = Resource.localModeOnly;
                    return false;
                }
                if (listChl.Count <= 0)
                {
                    menuItem.ToolTip = Resource.selectChlNull;
                    return false;
                }
                // Only the permission differs from the export check: BTSCurveCompare instead of
                // BTSSaveChlData.
                if (!Allow(client, UserManager.type.BTSCurveCompare, listChl[0], menuItem)) return false;
                menuItem.ToolTip = string.Empty;
                return true;
            }
            catch (Exception error)
            {
                menuItem.ToolTip = error.Message;
                LogFile.LogErr(string.Format(" {0}", error.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 单位设定
        /// </summary>
        private static bool OnMenuUnitSetOpening(SysConfigParam sysConfig, IClient client, List<Channel> listChl, ChlRightMenuItem menuItem = null)
        {
            try
            {
                if (menuItem == null) menuItem = new ChlRightMenuItem();
                // The selection is ignored entirely; only the BTSSetUnit permission, asked with no
                // channel, decides.
                if (!Allow(client, UserManager.type.BTSSetUnit, null, menuItem)) return false;
                menuItem.ToolTip = string.Empty;
                return true;
            }
            catch (Exception error)
            {
                menuItem.ToolTip = error.Message;
                LogFile.LogErr(string.Format(" {0}", error.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 通道日志
        /// </summary>
        private static bool OnMenuViewLogOpening(SysConfigParam sysConfig, IClient client, List<Channel> listChl, ChlRightMenuItem menuItem = null)
        {
            try
            {
                if (menuItem == null) menuItem = new ChlRightMenuItem();
                if (listChl.Count <= 0)
                {
                    menuItem.ToolTip = Resource.selectChlNull;
                    return false;
                }
                // Any non-empty selection is accepted, but only the first channel is passed to
                // Allow, so the others' permissions are not checked.
                if (!Allow(client, UserManager.type.BTSViewChlLog, listChl[0], menuItem)) return false;

                menuItem.ToolTip = string.Empty;
                return true;
            }
            catch (Exception error)
            {
                menuItem.ToolTip = error.Message;
                LogFile.LogErr(string.Format(" {0}", error.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 数据查看
        /// </summary>
        private static bool OnMenuViewDataOpening(SysConfigParam sysConfig, IClient client, List<Channel> listChl, ChlRightMenuItem menuItem = null)
        {
            try
            {
                if (menuItem == null) menuItem = new ChlRightMenuItem();
                if (listChl.Count <= 0)
                {
                    menuItem.ToolTip = Resource.selectChlNull;
                    return false;
                }
                // A single channel is enabled with no permission or locality check at all.
                if (listChl.Count == 1)
                {
                    menuItem.ToolTip = string.Empty;
                    return true;
                }
                if (!Allow(client, UserManager.type.BTSSaveChlData, listChl[0], menuItem)) return false;
                if (client.SvrIP == "127.0.0.1")
                {
                    menuItem.ToolTip = string.Empty;
                    return true;
                }
                else
                {
                    menuItem.ToolTip = Resource.selectChlCountErr;
                    return false;
                }
            }
            catch (Exception error)
            {
                menuItem.ToolTip = error.Message;
                LogFile.LogErr(string.Format(" {0}", error.ToString()));
                return false;
            }
        }
    }
}
