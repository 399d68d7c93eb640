using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common;
using Common.Resource;
using Network;

namespace BTS
{
    // The opening checks of stop, start all, start floor, stop all, parallel, free parallel,
    // temperature box, continue and MB start: written from their callers (the dispatcher
    // OnMenuChlViewOpening and the handlers in ChlViewRightMenu.StartStop and ChlViewRightMenu.ContinueJumpReset) and the items they guard,
    // in the form of the other opening checks (first failing check sets its tooltip and wins).
    partial class ChlViewRightMenu
    {
        /// <summary>
        /// The rights list of this version has no stop, parallel or temperature-box right: these
        /// items need a connected client with a logged-in user (any user in JalleraLogistics mode),
        /// as Allow does before it reads the rights.
        /// </summary>
        private static bool IsUserReady(Client client)
        {
            if (StartModeec == SystemSet.StartMode.JalleraLogistics)
            {
                if (client != null && client.Connected)
                {
                    return true;
                }
            }
            return client != null && client.Connected && client.IsUserLogin;
        }

        private static bool Refuse(ToolStripMenuItem menuItem, string tip)
        {
            if (null != menuItem)
            {
                menuItem.ToolTipText = tip;
            }
            return false;
        }

        private static bool Accept(ToolStripMenuItem menuItem)
        {
            if (null != menuItem)
            {
                menuItem.ToolTipText = string.Empty;
            }
            return true;
        }

        private static bool Fail(ToolStripMenuItem menuItem, Exception ex)
        {
            if (null != menuItem)
            {
                menuItem.ToolTipText = ex.Message;
            }
            LogFile.LogErr(string.Format(" {0}", ex.ToString()));
            return false;
        }

        /// <summary>
        /// Stop for the selected channel. Production mode does not refuse a stop (the dispatcher
        /// gives its production tooltip to the start items only).
        /// </summary>
        internal static bool OnMenuStopSingleOpening(SysConfigParam sysConfig, Client client, Channel currChl, bool bProduction, ToolStripMenuItem menuItem = null)
        {
            try
            {
                if (!IsUserReady(client))
                {
                    return Refuse(menuItem, Resource.noPopedom);
                }
                if (null == currChl)
                {
                    return Refuse(menuItem, Resource.selectChlNull);
                }
                if (!currChl.IsOnline)
                {
                    return Refuse(menuItem, Resource.chlOffline);
                }
                // Whether a paused channel may be stopped is the AllowStopWhenPause setting, which
                // the stop command also carries.
                if (!WorkType.AllowStop(currChl.WorkTypee, currChl.DevType, sysConfig.sysSet.AllowStopWhenPause))
                {
                    return Refuse(menuItem, Resource.workTypeCanNotStop);
                }
                if (!IsLanguageValid(client, currChl, sysConfig.Language))
                {
                    return Refuse(menuItem, Resource.noLanguagePopedom);
                }
                return Accept(menuItem);
            }
            catch (Exception ex)
            {
                return Fail(menuItem, ex);
            }
        }

        /// <summary>
        /// The device-node part shared by start all, start floor, MB start and stop all: the node
        /// must be an online device (the handlers return on anything else).
        /// </summary>
        private static bool IsDeviceNodeReady(NodeEx currNode, ToolStripMenuItem menuItem)
        {
            if (currNode == null || currNode.NodeType != NodeEx.type.device)
            {
                return Refuse(menuItem, Resource.selectChlNull);
            }
            if (!currNode.IsOnline)
            {
                return Refuse(menuItem, Resource.devOffline);
            }
            return true;
        }

        /// <summary>
        /// The server warnings that refuse a start (as the single start checks them).
        /// </summary>
        private static bool IsServerReadyToStart(Client client, ToolStripMenuItem menuItem)
        {
            if (client.SvrDisStatus >= 2)//服务器磁盘告警阈值
            {
                return Refuse(menuItem, Resource.svrDiskWarn);
            }
            if (client.SvrMemoryStatus > 0)//服务器内存预警
            {
                return Refuse(menuItem, Resource.svrMemoryWarn);
            }
            if (client.SvrThreadStatus > 0)//服务器线程预警
            {
                return Refuse(menuItem, Resource.svrThreadWarn);
            }
            if (client.SvrMysqlStatus > 0)//服务器mysql预警
            {
                return Refuse(menuItem, Resource.svrMysqlWarn);
            }
            return true;
        }

        /// <summary>
        /// Start of a whole cabinet (the node's device). Channels that are busy are not refused
        /// here: the handler asks the operator about them.
        /// </summary>
        internal static bool OnMenuStartAllOpening(SysConfigParam sysConfig, Client client, Channel currChl, NodeEx currNode, bool bProduction, ToolStripMenuItem menuItem = null)
        {
            try
            {
                // Production mode returns false without a tooltip: the dispatcher writes it.
                if (bProduction)
                {
                    return false;
                }
                if (!Allow(client, UserManager.type.StartSingle, currChl))
                {
                    return Refuse(menuItem, Resource.noPopedom);
                }
                if (!IsDeviceNodeReady(currNode, menuItem))
                {
                    return false;
                }
                if (!IsServerReadyToStart(client, menuItem))
                {
                    return false;
                }
                return Accept(menuItem);
            }
            catch (Exception ex)
            {
                return Fail(menuItem, ex);
            }
        }

        /// <summary>
        /// Start of one floor of the node's device (the StartFloor window picks the floor).
        /// </summary>
        internal static bool OnMenuStartFloorOpening(SysConfigParam sysConfig, Client client, Channel currChl, NodeEx currNode, bool bProduction, ToolStripMenuItem menuItem = null)
        {
            try
            {
                if (bProduction)
                {
                    return false;
                }
                if (!Allow(client, UserManager.type.StartSingle, currChl))
                {
                    return Refuse(menuItem, Resource.noPopedom);
                }
                if (!IsDeviceNodeReady(currNode, menuItem))
                {
                    return false;
                }
                if (!IsServerReadyToStart(client, menuItem))
                {
                    return false;
                }
                return Accept(menuItem);
            }
            catch (Exception ex)
            {
                return Fail(menuItem, ex);
            }
        }

        /// <summary>
        /// MB start of the node's device: only in the two MB start modes, the only ones whose
        /// handler opens a window.
        /// </summary>
        internal static bool OnMenuMBStartOpening(SysConfigParam sysConfig, Client client, Channel currChl, List<Channel> listChl, NodeEx currNode, ToolStripMenuItem menuItem = null)
        {
            try
            {
                if (sysConfig.sysSet.StartModee != SystemSet.StartMode.WBTMB
                    && sysConfig.sysSet.StartModee != SystemSet.StartMode.HWWBTMB)
                {
                    return Refuse(menuItem, Resource.NotPartProject);
                }
                if (!Allow(client, UserManager.type.StartSingle, currChl))
                {
                    return Refuse(menuItem, Resource.noPopedom);
                }
                if (!IsDeviceNodeReady(currNode, menuItem))
                {
                    return false;
                }
                foreach (Channel chl in listChl)
                {
                    if (chl.Locked)
                    {
                        return Refuse(menuItem, Resource.chlLocked);
                    }
                    if (!IsLanguageValid(client, chl, sysConfig.Language))
                    {
                        return Refuse(menuItem, Resource.noLanguagePopedom);
                    }
                }
                if (!IsServerReadyToStart(client, menuItem))
                {
                    return false;
                }
                return Accept(menuItem);
            }
            catch (Exception ex)
            {
                return Fail(menuItem, ex);
            }
        }

        /// <summary>
        /// Stop of the whole cabinet: the stop is addressed by the node's device type and ID.
        /// </summary>
        internal static bool OnMenuStopAllOpening(SysConfigParam sysConfig, Client client, Channel currChl, NodeEx currNode, ToolStripMenuItem menuItem = null)
        {
            try
            {
                if (!IsUserReady(client))
                {
                    return Refuse(menuItem, Resource.noPopedom);
                }
                if (!IsDeviceNodeReady(currNode, menuItem))
                {
                    return false;
                }
                return Accept(menuItem);
            }
            catch (Exception ex)
            {
                return Fail(menuItem, ex);
            }
        }

        /// <summary>
        /// Parallel: two to eight idle, unlocked, online channels of one device with the same
        /// ranges, not already in a group; without the cross-group function of their lower unit,
        /// they must be adjacent and in one group of eight. Index 0 becomes the main channel.
        /// </summary>
        internal static bool OnMenuParalOpening(SysConfigParam sysConfig, Client client, List<Channel> listChl, ToolStripMenuItem menuItem, NodeEx currNode)
        {
            try
            {
                foreach (Channel chl in listChl)
                {
                    // A device type value of 255 (the virtual device) cannot be wired in parallel.
                    if ((int)chl.DevType == 255)
                    {
                        return Refuse(menuItem, Resource.btsvUnable);
                    }
                    if (chl.Locked)
                    {
                        return Refuse(menuItem, Resource.chlLocked);
                    }
                }
                if (listChl.Count < 2)
                {
                    return Refuse(menuItem, Resource.selectChlCountErr);
                }
                if (!IsUserReady(client))
                {
                    return Refuse(menuItem, Resource.noPopedom);
                }
                if (listChl.Count > 8)
                {
                    return Refuse(menuItem, Resource.chlTooMuch);
                }
                float currRange = 0;
                List<float> stepRange = new List<float>();
                int btsIndex = -1;
                int realChlID = -1;
                bool canDiffXwj = true;
                foreach (Channel chl in listChl)
                {
                    if (!chl.IsOnline)
                    {
                        return Refuse(menuItem, Resource.chlOffline);
                    }
                    if (chl.ParallMainChl != null || chl.ParallChls.Count >= 1)
                    {
                        return Refuse(menuItem, Resource.chlParallExist);
                    }
                    if (chl.WorkTypee != WorkType.type.Normal && chl.WorkTypee != WorkType.Empty)
                    {
                        return Refuse(menuItem, Resource.chlNotFinish);
                    }
                    Device dev = client.LookForDev(chl.DevType, chl.DevID);
                    if (dev == null)
                    {
                        return Refuse(menuItem, Resource.devNull);
                    }
                    uint xwjFunction = 0;
                    // The lower-unit info is keyed from one.
                    if (dev.DicXwjInfo.ContainsKey(chl.XwjID + 1))
                    {
                        xwjFunction = dev.DicXwjInfo[chl.XwjID + 1].XwjFunction;
                    }
                    if (!Common.Nda.NdaDefine.IsDiffXwjParal(xwjFunction))
                    {
                        canDiffXwj = false;
                    }
                    int curBtsIndex = chl.RealChlID / 8;
                    if (!canDiffXwj && btsIndex != -1 && curBtsIndex != btsIndex)
                    {
                        return Refuse(menuItem, Resource.xwjDiff);
                    }
                    btsIndex = curBtsIndex;
                    if (!canDiffXwj && realChlID != -1 && chl.RealChlID != realChlID + 1)      //必须选中相邻编号的通道
                    {
                        return Refuse(menuItem, Resource.chlNotContinue);
                    }
                    realChlID = chl.RealChlID;
                    if (Common.BTS.IsZero(currRange))
                    {
                        currRange = chl.ChgCurrRange;
                    }
                    else if (!Common.BTS.EqualValue(chl.ChgCurrRange, currRange)) //通道量程不一致
                    {
                        return Refuse(menuItem, Resource.rangeDiff);
                    }
                    if (stepRange.Count == 0)
                    {
                        stepRange = chl.ListStepRange;
                    }
                    else
                    {
                        if (stepRange.Count != chl.ListStepRange.Count)          //工步量程不一致
                        {
                            return Refuse(menuItem, Resource.rangeDiff);
                        }
                        for (int i = 0; i < stepRange.Count; i++)
                        {
                            if (stepRange[i] != chl.ListStepRange[i])          //工步量程不一致
                            {
                                return Refuse(menuItem, Resource.rangeDiff);
                            }
                        }
                    }
                    if (!IsLanguageValid(client, chl, sysConfig.Language))
                    {
                        return Refuse(menuItem, Resource.noLanguagePopedom);
                    }
                }
                return Accept(menuItem);
            }
            catch (Exception ex)
            {
                return Fail(menuItem, ex);
            }
        }

        /// <summary>
        /// Free parallel: exactly one online, idle main channel that owns parallel channels (the
        /// handler sends the release for listChl[0]).
        /// </summary>
        internal static bool OnMenuFreeParalOpening(SysConfigParam sysConfig, Client client, List<Channel> listChl, ToolStripMenuItem menuItem, NodeEx currNode)
        {
            try
            {
                foreach (Channel chl in listChl)
                {
                    if ((int)chl.DevType == 255)
                    {
                        return Refuse(menuItem, Resource.btsvUnable);
                    }
                    if (chl.Locked)
                    {
                        return Refuse(menuItem, Resource.chlLocked);
                    }
                }
                if (listChl.Count <= 0)
                {
                    return Refuse(menuItem, Resource.selectChlNull);
                }
                if (!IsUserReady(client))
                {
                    return Refuse(menuItem, Resource.noPopedom);
                }
                if (listChl.Count != 1)
                {
                    return Refuse(menuItem, Resource.chlTooMuch);
                }
                if (!listChl[0].IsOnline)
                {
                    return Refuse(menuItem, Resource.chlOffline);
                }
                if (listChl[0].ParallChls.Count <= 0)
                {
                    return Refuse(menuItem, Resource.chlNoParal);
                }
                if (listChl[0].WorkTypee != WorkType.type.Normal && listChl[0].WorkTypee != WorkType.Empty)
                {
                    return Refuse(menuItem, Resource.chlNotFinish);
                }
                if (!IsLanguageValid(client, listChl[0], sysConfig.Language))
                {
                    return Refuse(menuItem, Resource.noLanguagePopedom);
                }
                return Accept(menuItem);
            }
            catch (Exception ex)
            {
                return Fail(menuItem, ex);
            }
        }

        /// <summary>
        /// The device-node part of both temperature-box checks; a history workstation and a
        /// missing device node disable the item without a tooltip.
        /// </summary>
        private static bool IsTempBoxNodeReady(SysConfigParam sysConfig, Client client, List<Channel> listChl, ToolStripMenuItem menuItem, NodeEx currNode)
        {
            if (sysConfig.ViewType == SysConfigParam.View_Type.History)//历史电脑忽略此操作
            {
                return false;
            }
            if (currNode == null || currNode.NodeType != NodeEx.type.device)
            {
                return false;
            }
            if ((int)currNode.DeviceType == 255)
            {
                return Refuse(menuItem, Resource.btsvUnable);
            }
            if (listChl.Count <= 0)
            {
                return Refuse(menuItem, Resource.selectChlNull);
            }
            if (!IsUserReady(client))
            {
                return Refuse(menuItem, Resource.noPopedom);
            }
            return true;
        }

        /// <summary>
        /// Setting a temperature box: idle channels not yet in a box that, with their parallel
        /// channels, fill a whole rectangle of display units and channels.
        /// </summary>
        internal static bool OnMenuSetTempBoxOpening(SysConfigParam sysConfig, Client client, List<Channel> listChl, ToolStripMenuItem menuItem, NodeEx currNode)
        {
            try
            {
                if (!IsTempBoxNodeReady(sysConfig, client, listChl, menuItem, currNode))
                {
                    return false;
                }
                Device dev = client.LookForDev(listChl[0].DevType, listChl[0].DevID);
                if (dev == null)
                {
                    return Refuse(menuItem, Resource.devNull);
                }
                int minChlID = 0;
                int minUnitID = 0;
                int maxChlID = 0;
                int maxUnitID = 0;
                foreach (Channel chl in listChl)
                {
                    if (chl.WorkTypee != WorkType.Empty)
                    {
                        return Refuse(menuItem, Resource.chlRunning);
                    }
                    if (dev.TempMap.LookForChl(chl.UnitID, chl.ChlID) != null)
                    {
                        return Refuse(menuItem, Resource.tempBoxSetEixt);
                    }
                    List<Channel> cells = new List<Channel> { chl };
                    cells.AddRange(chl.ParallChls);
                    foreach (Channel cell in cells)
                    {
                        if (minChlID == 0)
                        {
                            minChlID = cell.ChlIDDisplay;
                            minUnitID = cell.UnitIDDisplay;
                            maxChlID = cell.ChlIDDisplay;
                            maxUnitID = cell.UnitIDDisplay;
                            continue;
                        }
                        maxUnitID = Math.Max(maxUnitID, cell.UnitIDDisplay);
                        maxChlID = Math.Max(maxChlID, cell.ChlIDDisplay);
                        minUnitID = Math.Min(minUnitID, cell.UnitIDDisplay);
                        minChlID = Math.Min(minChlID, cell.ChlIDDisplay);
                    }
                    if (!IsLanguageValid(client, chl, sysConfig.Language))
                    {
                        return Refuse(menuItem, Resource.noLanguagePopedom);
                    }
                }
                int rowCount = maxUnitID - minUnitID + 1;
                int colCount = maxChlID - minChlID + 1;
                bool[,] cover = new bool[rowCount, colCount];
                foreach (Channel chl in listChl)
                {
                    cover[chl.UnitIDDisplay - minUnitID, chl.ChlIDDisplay - minChlID] = true;
                    foreach (Channel item in chl.ParallChls)
                    {
                        cover[item.UnitIDDisplay - minUnitID, item.ChlIDDisplay - minChlID] = true;
                    }
                }
                //判断是否连续
                for (int i = 0; i < rowCount; i++)
                {
                    for (int j = 0; j < colCount; j++)
                    {
                        if (!cover[i, j])
                        {
                            return Refuse(menuItem, Resource.NotContinueTempBox);
                        }
                    }
                }
                return Accept(menuItem);
            }
            catch (Exception ex)
            {
                return Fail(menuItem, ex);
            }
        }

        /// <summary>
        /// Freeing a temperature box: every selected channel and every channel of its box idle,
        /// and at least one selected channel in a box.
        /// </summary>
        internal static bool OnMenuFreeTempBoxOpening(SysConfigParam sysConfig, Client client, List<Channel> listChl, ToolStripMenuItem menuItem, NodeEx currNode)
        {
            try
            {
                if (!IsTempBoxNodeReady(sysConfig, client, listChl, menuItem, currNode))
                {
                    return false;
                }
                Device dev = client.LookForDev(listChl[0].DevType, listChl[0].DevID);
                if (dev == null)
                {
                    return Refuse(menuItem, Resource.devNull);
                }
                bool bHasTempBox = false;
                foreach (Channel chl in listChl)
                {
                    if (chl.WorkTypee != WorkType.Empty)
                    {
                        return Refuse(menuItem, Resource.chlRunning);
                    }
                    //判断本顺序模块是否有合并解合并冲突
                    List<TempBoxMapItem> tempBoxItems = dev.TempMap.LookForTempBox(chl.UnitID, chl.ChlID);
                    if (tempBoxItems != null)
                    {
                        foreach (TempBoxMapItem item in tempBoxItems)
                        {
                            Channel chlTemp = client.LookForChl(dev.DevType, dev.DevID, item.UnitID, item.ChlID);
                            if (chlTemp != null && chlTemp.WorkTypee != WorkType.Empty)
                            {
                                return Refuse(menuItem, Resource.chlRunning);
                            }
                        }
                    }
                    if (!IsLanguageValid(client, chl, sysConfig.Language))
                    {
                        return Refuse(menuItem, Resource.noLanguagePopedom);
                    }
                    if (dev.TempMap.LookForChl(chl.UnitID, chl.ChlID) != null)
                    {
                        bHasTempBox = true;
                    }
                }
                if (!bHasTempBox)
                {
                    return Refuse(menuItem, Resource.noTempBox);
                }
                return Accept(menuItem);
            }
            catch (Exception ex)
            {
                return Fail(menuItem, ex);
            }
        }

        /// <summary>
        /// Continue: no selected channel locked; the current channel online, in a work type that
        /// may continue, not barred from resuming, on the range its last test used.
        /// </summary>
        internal static bool OnMenuContinueOpening(SysConfigParam sysConfig, Client client, Channel currChl, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            try
            {
                if (false == Allow(client, UserManager.type.Continue, currChl))
                {
                    return Refuse(menuItem, Resource.noPopedom);
                }
                foreach (Channel chl in listChl)
                {
                    if (chl.Locked)
                    {
                        return Refuse(menuItem, Resource.chlLocked);
                    }
                }
                if (null == currChl)
                {
                    return Refuse(menuItem, Resource.selectChlNull);
                }
                if (!currChl.IsOnline)
                {
                    return Refuse(menuItem, Resource.chlOffline);
                }
                if (!currChl.IsAuxOnline)
                {
                    return Refuse(menuItem, Resource.auxChlOffline);
                }
                if (!WorkType.AllowContinue(currChl.WorkTypee))
                {
                    return Refuse(menuItem, Resource.workTypeCanNotContinue);
                }
                if (currChl.ForbidResume)
                {
                    return Refuse(menuItem, Resource.ForbidResume);
                }
                if (!IsLanguageValid(client, currChl, sysConfig.Language))
                {
                    return Refuse(menuItem, Resource.noLanguagePopedom);
                }
                // The protection judge and anneal tests may not continue from protection code 59
                // on a CAPI registration.
                if (currChl.WorkTypee == WorkType.type.PrtJudgeTest || currChl.WorkTypee == WorkType.type.PrtAnnealTest)
                {
                    if (currChl.PrtCode == 59 && Common.BTS.IsRegditCAPI)
                    {
                        return Refuse(menuItem, Resource.prtCodeCanNotContinue);
                    }
                }
                return Accept(menuItem);
            }
            catch (Exception ex)
            {
                return Fail(menuItem, ex);
            }
        }
    }
}
