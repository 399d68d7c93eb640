/*
 * Decides, each time a channel view's right-click menu opens, whether each menu item is enabled,
 * and sets its tooltip to the reason when it is not. OnMenuChlViewOpening routes each
 * RightMenuType value to a check method and sets menuItem.Enabled from the boolean it returns. The
 * start checks run their conditions in a fixed order and stop at the first one that fails, so the
 * tooltip names only that condition; when every condition passes, the tooltip is cleared. A
 * production flag overrides the result for the start items after routing.
 * OnMenuStartCheckIsUerMesBind queries the server's MySQL database for MES bindings and shows a
 * message box listing channels that are already bound.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using Network;
using Common;
using Common.Data;
using AutoLine;
using BTS.Properties;
using NPOI;
using Newtonsoft.Json;
using RightMenuType = Common.SysConfigParam.RightMenuType;
using Language_Tpye = Common.SysConfigParam.Language_Tpye;
using StartMode = Common.SystemSet.StartMode;

namespace BTS
{
    partial class ChlViewRightMenu
    {
        public static DelegateGetDeviceMove_2Info GetDeviceMove_2Info;
        public static DelegateLookForFixStatus LookForFixStatus;
        /// <summary>
        /// Static and shared by every caller. OnMenuChlViewOpening overwrites it from
        /// sysConfig.sysSet.StartModee on every menu opening, so it holds the start mode seen at
        /// the most recent opening.
        /// </summary>
        public static SystemSet.StartMode StartModeec;
        /// <summary>
        /// Provider delegate that the autoLine property calls on every read. While it is
        /// unassigned, both autoLine and config return null.
        /// </summary>
        public static DelegateTransferAutoLine transferAutoLine;
        /// <summary>
        /// No instance is cached. Each read calls transferAutoLine again, so callers get whatever
        /// the provider returns at that moment, or null when no provider is set.
        /// </summary>
        public static AutoLine.AutoLine autoLine
        {
            get
            {
                if (transferAutoLine == null)
                {
                    return null;
                }
                return transferAutoLine();
            }
        }
        /// <summary>
        /// Null-propagating accessor. It returns null when either the provider or the AutoLine it
        /// returns is null; otherwise it returns that AutoLine's Config. autoLine is read twice
        /// here, so the provider delegate runs twice per read.
        /// </summary>
        public static AutoLineSysConfig config
        {
            get
            {
                if (autoLine == null)
                {
                    return null;
                }
                return autoLine.Config;
            }
        }

        #region 右键菜单


        /// <summary>
        /// Entry point for one menu item. It records the start mode, picks the check method that
        /// matches the item's RightMenuType, and assigns the result to Enabled. Each check method
        /// also writes the item's tooltip, because menuItem is passed through. Item types with no
        /// case fall to default and keep their current Enabled and tooltip.
        /// </summary>
        internal static void OnMenuChlViewOpening(SysConfigParam.ToolStripRightMenuItem menuItem, SysConfigParam sysConfig, Client client, NodeEx currNode,
           Channel currChl, List<Channel> listChl, bool bProduction)
        {
            // Done before the switch so that any code reading StartModeec during or after this
            // call sees the current configuration.
            StartModeec = sysConfig.sysSet.StartModee;

            // Each case passes only the arguments its check needs. currNode, for example, reaches
            // only the whole-node and floor-level checks. bProduction is passed only to the
            // single, cycle and start-all/floor start checks.
            switch (menuItem.T)
            {
                case RightMenuType.StartSingle:
                    menuItem.Enabled = OnMenuStartSingleOpening(sysConfig, client, currChl, listChl, bProduction, menuItem);
                    break;
                case RightMenuType.CycleStart:
                    menuItem.Enabled = OnMenuCycleStartOpening(sysConfig, client, currChl, listChl, bProduction, menuItem);
                    break;
                case RightMenuType.StopSingle:
                    menuItem.Enabled = OnMenuStopSingleOpening(sysConfig, client, currChl, bProduction, menuItem);
                    break;
                case RightMenuType.StartAll:
                    menuItem.Enabled = OnMenuStartAllOpening(sysConfig, client, currChl, currNode, bProduction, menuItem);
                    break;
                case RightMenuType.StartFloor://启动本层
                    menuItem.Enabled = OnMenuStartFloorOpening(sysConfig, client, currChl, currNode, bProduction, menuItem);
                    break;
                case RightMenuType.StopAll:
                    menuItem.Enabled = OnMenuStopAllOpening(sysConfig, client, currChl, currNode, menuItem);
                    break;
                case RightMenuType.Parallel:
                    menuItem.Enabled = OnMenuParalOpening(sysConfig, client, listChl, menuItem, currNode);
                    break;
                case RightMenuType.FreeParal:
                    menuItem.Enabled = OnMenuFreeParalOpening(sysConfig, client, listChl, menuItem, currNode);
                    break;
                case RightMenuType.SetTempBox:
                    menuItem.Enabled = OnMenuSetTempBoxOpening(sysConfig, client, listChl, menuItem, currNode);
                    break;

                case RightMenuType.FreeTempBox:
                    menuItem.Enabled = OnMenuFreeTempBoxOpening(sysConfig, client, listChl, menuItem, currNode);
                    break;
                case RightMenuType.Continue:
                    menuItem.Enabled = OnMenuContinueOpening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                case RightMenuType.HisContinue:
                    menuItem.Enabled = OnMenuHisContinueOpening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                case RightMenuType.NegativePressureContinue:
                    menuItem.Enabled = OnMenuNegativePressureContinueOpening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                case RightMenuType.Jump:
                    menuItem.Enabled = OnMenuJumpOpening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                case RightMenuType.JumpNext:
                    menuItem.Enabled = OnMenuJumpNextOpening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                case RightMenuType.Move:
                    menuItem.Enabled = OnMenuMoveOpening(sysConfig, client, listChl, currNode, menuItem);
                    break;
                case RightMenuType.ResetStep:
                    menuItem.Enabled = OnMenuResetStepOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.ResetBarcode:
                    menuItem.Enabled = OnMenuResetBarcodeOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.StepCopy:
                    menuItem.Enabled = OnMenuStepCopyOpening(sysConfig, client, listChl, currNode, menuItem);
                    break;
                case RightMenuType.Lock:
                    menuItem.Enabled = OnMenuLockOpening(sysConfig, client, currChl, menuItem);
                    break;
                case RightMenuType.Unlock:
                    menuItem.Enabled = OnMenuUnLockOpening(sysConfig, client, currChl, menuItem);
                    break;
                case RightMenuType.Lamp:
                    menuItem.Enabled = OnMenuLightOpening(sysConfig, client, currChl, menuItem);
                    break;
                case RightMenuType.UnLamp:
                    menuItem.Enabled = OnMenuUnLightOpening(sysConfig, client, currChl, menuItem);
                    break;
                case RightMenuType.ResetAlarm:
                    menuItem.Enabled = OnMenuResetAlarmOpening(sysConfig, client, currChl, menuItem);
                    break;
                case RightMenuType.SetMap:
                    menuItem.Enabled = OnMenuSetMapOpening(sysConfig, client, currNode, menuItem);
                    break;
                case RightMenuType.ChlInfo:
                    menuItem.Enabled = OnMenuChlInfoOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.ClearFlag:
                    menuItem.Enabled = OnMenuClearFlagOpening(sysConfig, client, currChl, menuItem);
                    break;
                case RightMenuType.SaveAsNda:
                    menuItem.Enabled = OnMenuDataSaveAsNdaOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.SaveAsExcel:
                    menuItem.Enabled = OnMenuDataSaveAsExcelOpening(sysConfig, client, listChl, menuItem);
                    break;
                //新增用户报表
                case RightMenuType.SaveAsBrilezoReportNetworkDisconnected:
                    menuItem.Enabled = OnMenuDataSaveAsReportOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.SaveAsBrineviaReportNetworkDisconnected:
                    menuItem.Enabled = OnMenuDataSaveAsReportOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.SaveAsMelvalixReportNetworkDisconnected:
                    menuItem.Enabled = OnMenuDataSaveAsReportOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.SaveAsPrivovelReportNetworkDisconnected:
                    menuItem.Enabled = OnMenuDataSaveAsReportOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.SaveAsDir32ReportNetworkDisconnected:
                    menuItem.Enabled = OnMenuDataSaveAsReportOpening(sysConfig, client, listChl, menuItem);
                    break;
                //更高电流范围的报表
                case RightMenuType.SaveAsHigherAmpereRangeReportNetworkDisconnected:
                    menuItem.Enabled = OnMenuDataSaveAsReportOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.Export:
                    menuItem.Enabled = OnMenuExportOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.DCIR:
                    menuItem.Enabled = OnMenuDCIRReportOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.BCO:
                    menuItem.Enabled = OnMenuBCOReportOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.CurveCompare:
                    menuItem.Enabled = OnMenuCurveCompareOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.Rss:
                    menuItem.Enabled = OnMenuRssOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.cellParametersReport:
                    menuItem.Enabled = OnMenuDataSaveAsReportOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.UnitSet:
                    menuItem.Enabled = OnMenuUnitSetOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.ViewLog:
                    menuItem.Enabled = OnMenuViewLogOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.ViewData:
                    menuItem.Enabled = OnMenuViewDataOpening(sysConfig, client, listChl, menuItem);
                    break;
                // The pause-setting and pause-clearing items are paired with two shared checks.
                // StepPause, StepPauseWhenFull, SetCondStepPause and SetCondStepPauseWhenFull
                // reuse the reserve-pause check. The matching clear items reuse the
                // reserve-pause-clear check.
                case RightMenuType.ReservePause:
                    menuItem.Enabled = OnMenuReservePauseOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.ReservePauseClear:
                    menuItem.Enabled = OnMenuReservePauseClearOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.StepPause:
                    menuItem.Enabled = OnMenuReservePauseOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.StepPauseWhenFull:
                    menuItem.Enabled = OnMenuReservePauseOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.StepPauseClear:
                    menuItem.Enabled = OnMenuReservePauseClearOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.StepPauseCleanWhenFull:
                    menuItem.Enabled = OnMenuReservePauseClearOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.SetCondStepPause:
                    menuItem.Enabled = OnMenuReservePauseOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.SetCondStepPauseWhenFull:
                    menuItem.Enabled = OnMenuReservePauseOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.ClearPauseWhenFull:
                    menuItem.Enabled = OnMenuReservePauseClearOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.ClearCondStepPauseWhenFull:
                    menuItem.Enabled = OnMenuReservePauseClearOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.EnablePausePreTime:
                    menuItem.Enabled = OnMenuEnablePausePreTimeOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.CancelPausePreTime:
                    menuItem.Enabled = OnMenuCancelPausePreTimeOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.StartSingleMES:
                    menuItem.Enabled = OnMenuStartMESOpening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                case RightMenuType.MBStart:
                    menuItem.Enabled = OnMenuMBStartOpening(sysConfig, client, currChl, listChl, currNode, menuItem);
                    break;
                case RightMenuType.SendBmsDataFrame:
                    menuItem.Enabled = OnMenuSendBmsDataFrameOpening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                case RightMenuType.SendDbcSelf:
                    menuItem.Enabled = OnMenuSendDbcGeneralOpening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                case RightMenuType.AllSendBin:
                    menuItem.Enabled = OnMenuAllSendBinOpening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                case RightMenuType.StopBmsDataFrame:
                    menuItem.Enabled = OnMenuStopBmsDataFrameOpening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                case RightMenuType.StopSendDbcGeneral:
                    menuItem.Enabled = OnMenuStopSendDbcOpening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                case RightMenuType.GFReport:
                    menuItem.Enabled = OnMenuGFReportOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.CyclePauseReport:
                    menuItem.Enabled = OnMenuCyclePauseReportOpening(sysConfig, client, menuItem);
                    break;
                case RightMenuType.CommonSet:
                    menuItem.Enabled = OnMenuCommonSet(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.SendRs485:
                    menuItem.Enabled = OnMenuSendRs485BinOpening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                case RightMenuType.StopSendRs485:
                    menuItem.Enabled = OnMenuStopSendRs485Opening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                case RightMenuType.AllStopBms:
                    menuItem.Enabled = OnMenuAllStopBmsOpening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                case RightMenuType.BinDataHistory:
                    menuItem.Enabled = OnMenuBinDataHistoryOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.BinDataCompare:
                    menuItem.Enabled = OnMenuBinDataHistoryOpening(sysConfig, client, listChl, menuItem);
                    break;
                // Unmatched types are left untouched here. Their Enabled state is whatever it was
                // before this call, unless the production override below applies.
                default:
                    break;
            }
            // Runs after the switch, so it overrides any result computed above. The two start
            // checks that take bProduction return false early without setting a tooltip, and this
            // block supplies the tooltip for them. StartFloor gets the same treatment whatever its
            // own check returned.
            if (bProduction)
            {
                if (menuItem.T == RightMenuType.StartSingle
                    || menuItem.T == RightMenuType.StartAll || menuItem.T == RightMenuType.StartFloor)
                {
                    menuItem.Enabled = false;
                    menuItem.ToolTipText = "生产状态不允许启动";
                }
            }
        }

        /// <summary>
        /// 是否支持连上当前界面语言的机台
        /// </summary>
        /// <param name="client"></param>
        /// <param name="currChl"></param>
        /// <param name="languange"></param>
        /// <returns></returns>
        private static bool IsLanguageValid(Client client, Channel currChl, SysConfigParam.Language_Tpye languange)
        {
            // Missing inputs count as valid. The language rule only blocks a start when a concrete
            // device with a known language is found.
            if (client == null || currChl == null)
            {
                return true;
            }
            // An offline channel passes this check. Being offline is reported separately by the
            // callers' own IsOnline checks.
            if (!currChl.IsOnline)
            {
                return true;
            }
            // With these two UI languages, the channel's device is never looked up at all.
            if (languange == Language_Tpye.English || languange == Language_Tpye.ChineseTraditional)//英文时支持连所有机台
            {
                return true;
            }
            // The device is found by type and ID. An unknown device passes, so this check never
            // blocks channels it cannot resolve.
            Device dev = client.LookForDev(currChl.DevType, currChl.DevID);
            if (dev == null)
            {
                return true;
            }
            // Channels are grouped in blocks of eight by real channel ID, using integer division.
            // For example, RealChlID 13 gives 13 / 8 = 1, and RealChlID 7 gives group 0.
            int group = currChl.RealChlID / 8;
            // A group with no recorded language passes. Only groups present in the device's
            // XwjLanguage map can block.
            if (!dev.XwjLanguage.ContainsKey(group))
            {
                return true;
            }
            // The one rejecting case. The UI language is neither English nor Traditional Chinese,
            // and the device group is marked English.
            if (dev.XwjLanguage[group] == Language_Tpye.English)//该通道是英文机台时，上位机不是英文时不允许连接
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Enable check for the MES start item. It has no try/catch, so exceptions thrown inside,
        /// such as from a null listChl or client, propagate to the caller instead of becoming a
        /// tooltip. menuItem is optional, so the method can also be called as a pure check that
        /// only returns a boolean.
        /// </summary>
        internal static bool OnMenuStartMESOpening(SysConfigParam sysConfig, Client client, Channel currChl, List<Channel> listChl,
            ToolStripMenuItem menuItem = null)
        {
            // The item is available only when the configured start mode is MES. Every other mode
            // disables it with the not-part-of-project tooltip.
            if (sysConfig.sysSet.StartModee != StartMode.MES)
			{
                if (menuItem != null)
                {
                    menuItem.ToolTipText = Common.Resource.Resource.NotPartProject;
                }
				return false;
			}
            // Permission is checked with the StartSingle right and may receive a null currChl. The
            // null check on currChl comes later.
            if (!Allow(client, UserManager.type.StartSingle, currChl))
            {
                if (menuItem != null)
                {
                    menuItem.ToolTipText = Common.Resource.Resource.noPopedom;
                }
                return false;
            }
            // Every selected channel must be unlocked and must pass the language rule. The first
            // failing channel decides the tooltip. An empty list passes this loop.
            foreach (Channel chl in listChl)
            {
                if (chl.Locked)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Common.Resource.Resource.chlLocked;
                    }
                    return false;
                }
                if (!IsLanguageValid(client, chl, sysConfig.Language))
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Common.Resource.Resource.noLanguagePopedom;
                    }
                    return false;
                }
            }
            // Checked after the list loop. A null currChl with an acceptable listChl still
            // disables the item here, with the selection-empty tooltip.
            if (currChl == null)
            {
                if (menuItem != null)
                {
                    menuItem.ToolTipText = Common.Resource.Resource.selectChlNull;
                }
                return false;
            }
            if (!currChl.IsOnline)
            {
                if (menuItem != null)
                {
                    menuItem.ToolTipText = Common.Resource.Resource.chlOffline;
                }
                return false;
            }
            if (!currChl.IsAuxOnline)
            {
                if (menuItem != null)
                {
                    menuItem.ToolTipText = Common.Resource.Resource.auxChlOffline;
                }
                return false;
            }
            // WorkType.AllowStart decides which work states may start. Unlike the single-start
            // check, there is no extra AllowStartWhenFree filter here.
            if (!WorkType.AllowStart(currChl.WorkTypee))
            {
                if (menuItem != null)
                {
                    menuItem.ToolTipText = Common.Resource.Resource.workTypeCanNotStart;
                }
                return false;
            }
            // Each channel is compared only with the one before it. Because equality is
            // transitive, this makes aux channel counts and ChgCurrRange equal across the whole
            // selection. For example, aux counts 2, 2, 3 fail at i = 2.
            if (listChl.Count > 1)
            {
                for (int i = 1; i < listChl.Count; i++)
                {
                    if (listChl[i].ListAuxChl.Count != listChl[i - 1].ListAuxChl.Count)
                    {
                        if (menuItem != null)
                        {
                            menuItem.ToolTipText = Common.Resource.Resource.auxCountDiff;
                        }
                        return false;
                    }
                    if (listChl[i].ChgCurrRange != listChl[i - 1].ChgCurrRange)
                    {
                        if (menuItem != null)
                        {
                            menuItem.ToolTipText = Common.Resource.Resource.rangeDiff;
                        }
                        return false;
                    }
                }
            }

            // Server health gate, checked in order. Disk status blocks at 2 or above, so a value
            // of 1 still allows starting. Memory, thread and MySQL status block at any value above
            // 0.
            if (client.SvrDisStatus >= 2)//服务器磁盘告警阈值
            {
                if (menuItem != null)
                {
                    menuItem.ToolTipText = Common.Resource.Resource.svrDiskWarn;
                }
                return false;
            }
            if (client.SvrMemoryStatus > 0)//服务器内存预警
            {
                if (menuItem != null)
                {
                    menuItem.ToolTipText = Common.Resource.Resource.svrMemoryWarn;
                }
                return false;
            }
            if (client.SvrThreadStatus > 0)//服务器线程预警
            {
                if (menuItem != null)
                {
                    menuItem.ToolTipText = Common.Resource.Resource.svrThreadWarn;
                }
                return false;
            }
            if (client.SvrMysqlStatus > 0)//服务器mysql预警
            {
                if (menuItem != null)
                {
                    menuItem.ToolTipText = Common.Resource.Resource.svrMysqlWarn;
                }
                return false;
            }
            // Reached only when every condition passed. Clearing the tooltip removes any reason
            // left over from an earlier opening of the same item.
            if (menuItem != null)
            {
                menuItem.ToolTipText = string.Empty;
            }
            return true;
        }

        /// <summary>
        /// 是否允许单通道启动
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="client"></param>
        /// <param name="listChl"></param>
        /// <param name="menuItem"></param>
        /// <returns></returns>
        internal static bool OnMenuStartSingleOpening(SysConfigParam sysConfig, Client client, Channel currChl, List<Channel> listChl,
            bool bProduction, ToolStripMenuItem menuItem = null)
        {
            // Any exception raised while evaluating the conditions is turned into a disabled item,
            // with the exception message as its tooltip.
            try
            {
                // Returns before any tooltip is written. In production mode the caller's override
                // supplies the tooltip.
                if (bProduction)
                {
                    return false;
                }
                // Permission comes before the null-channel check, so Allow is called even when
                // nothing is selected. Its result then decides which tooltip the user sees.
                if (!Allow(client, UserManager.type.StartSingle, currChl))
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Common.Resource.Resource.noPopedom;
                    }
                    return false;
                }
                if (currChl == null)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Common.Resource.Resource.selectChlNull;
                    }
                    return false;
                }
                if (!currChl.IsOnline)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Common.Resource.Resource.chlOffline;
                    }
                    return false;
                }
                if (!currChl.IsAuxOnline)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Common.Resource.Resource.auxChlOffline;
                    }
                    return false;
                }
                if (!currChl.IsAuxOnline)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Common.Resource.Resource.auxChlOffline;
                    }
                    return false;
                }
                // When starting from a free state is not allowed, the maintaining,
                // maintaining_finish, repaired and waitting states are rejected here. They are
                // rejected before WorkType.AllowStart runs, even if that method would have
                // accepted them.
                if (!sysConfig.sysSet.AllowStartWhenFree)
                {
                    if (currChl.WorkTypee == WorkType.type.maintaining
                        || currChl.WorkTypee == WorkType.type.maintaining_finish
                        || currChl.WorkTypee == WorkType.type.repaired
                        || currChl.WorkTypee == WorkType.type.waitting)
                    {
                        if (menuItem != null)
                        {
                            menuItem.ToolTipText = Common.Resource.Resource.workTypeCanNotStart;
                        }
                        return false;
                    }
                }
                // Applies in both configurations. When AllowStartWhenFree is true, this is the
                // only work-state gate.
                if (!WorkType.AllowStart(currChl.WorkTypee))
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Common.Resource.Resource.workTypeCanNotStart;
                    }
                    return false;
                }
                // Only currChl's lock is checked here. Other selected channels are not checked for
                // locks in this method.
                if (currChl.Locked)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Common.Resource.Resource.chlLocked;
                    }
                    return false;
                }
                // Adjacent-pair comparison, as in the MES check, but on ChgParalRange instead of
                // ChgCurrRange. A single-channel or empty selection skips it.
                if (listChl.Count > 1)
                {
                    for (int i = 1; i < listChl.Count; i++)
                    {
                        if (listChl[i].ListAuxChl.Count != listChl[i - 1].ListAuxChl.Count)
                        {
                            if (menuItem != null)
                            {
                                menuItem.ToolTipText = Common.Resource.Resource.auxCountDiff;
                            }
                            return false;
                        }
                        if (listChl[i].ChgParalRange != listChl[i - 1].ChgParalRange)
                        {
                            if (menuItem != null)
                            {
                                menuItem.ToolTipText = Common.Resource.Resource.rangeDiff;
                            }
                            return false;
                        }
                    }
                }
                // The language rule is applied to currChl only, not to every selected channel.
                if (!IsLanguageValid(client, currChl, sysConfig.Language))
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Common.Resource.Resource.noLanguagePopedom;
                    }
                    return false;
                }
                // Same server thresholds as the other start checks: disk status 2 or above, or any
                // memory, thread or MySQL status above 0, disables the item.
                if (client.SvrDisStatus >= 2)//服务器磁盘告警阈值
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Common.Resource.Resource.svrDiskWarn;
                    }
                    return false;
                }
                if (client.SvrMemoryStatus > 0)//服务器内存预警
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Common.Resource.Resource.svrMemoryWarn;
                    }
                    return false;
                }
                if (client.SvrThreadStatus > 0)//服务器线程预警
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Common.Resource.Resource.svrThreadWarn;
                    }
                    return false;
                }
                if (client.SvrMysqlStatus > 0)//服务器mysql预警
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Common.Resource.Resource.svrMysqlWarn;
                    }
                    return false;
                }
                // Clears any tooltip left over from an earlier opening once every gate has passed.
                if (menuItem != null)
                {
                    menuItem.ToolTipText = string.Empty;
                }
                return true;
            }
            catch (Exception ex)
            {
                // The exception is logged with its full text. Only the short message is shown to
                // the user.
                if (menuItem != null)
                {
                    menuItem.ToolTipText = ex.Message;
                }
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// Enable check for cycle start. It follows the single-start order, with stricter rules:
        /// the server must support cycle start, the channel must be in the normal work state, and
        /// exactly one channel may be selected.
        /// </summary>
        internal static bool OnMenuCycleStartOpening(SysConfigParam sysConfig, Client client, Channel currChl, List<Channel> listChl,
            bool bProduction, ToolStripMenuItem menuItem = null)
        {
            try
            {
                if (bProduction)
                {
                    return false;
                }
                // Checked before permission and selection, so an unsupported server always shows
                // the upgrade tooltip, whatever the user's rights.
                if (!client.AllowCycleStart)//当服务器不支持新版协议时，不显示循环启动菜单
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Common.Resource.Resource.pleaseUpgradeSvr;
                    }
                    return false;
                }
                // Uses the CycleStart permission rather than StartSingle, so the two items can be
                // granted separately.
                if (!Allow(client, UserManager.type.CycleStart, currChl))
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Common.Resource.Resource.noPopedom;
                    }
                    return false;
                }
                if (currChl == null)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Common.Resource.Resource.selectChlNull;
                    }
                    return false;
                }
                if (!currChl.IsOnline)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Common.Resource.Resource.chlOffline;
                    }
                    return false;
                }
                if (!currChl.IsAuxOnline)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Common.Resource.Resource.auxChlOffline;
                    }
                    return false;
                }
                // Only WorkType.type.normal may cycle-start. Every other state is rejected, with
                // no AllowStartWhenFree option.
                if (currChl.WorkTypee != WorkType.type.normal)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Common.Resource.Resource.workTypeCanNotStart;
                    }
                    return false;
                }
                if (currChl.Locked)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Common.Resource.Resource.chlLocked;
                    }
                    return false;
                }
                // More than one selected channel disables the item, so the aux count and range
                // comparisons are not needed here.
                if (listChl.Count > 1)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Common.Resource.Resource.chlTooMuch;
                    }
                    return false;
                }
                if (!IsLanguageValid(client, currChl, sysConfig.Language))
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Common.Resource.Resource.noLanguagePopedom;
                    }
                    return false;
                }
                // Same disk, memory, thread and MySQL thresholds as the other start checks.
                if (client.SvrDisStatus >= 2)//服务器磁盘告警阈值
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Common.Resource.Resource.svrDiskWarn;
                    }
                    return false;
                }
                if (client.SvrMemoryStatus > 0)//服务器内存预警
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Common.Resource.Resource.svrMemoryWarn;
                    }
                    return false;
                }
                if (client.SvrThreadStatus > 0)//服务器线程预警
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Common.Resource.Resource.svrThreadWarn;
                    }
                    return false;
                }
                if (client.SvrMysqlStatus > 0)//服务器mysql预警
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Common.Resource.Resource.svrMysqlWarn;
                    }
                    return false;
                }
                if (menuItem != null)
                {
                    menuItem.ToolTipText = string.Empty;
                }
                return true;
            }
            catch (Exception ex)
            {
                if (menuItem != null)
                {
                    menuItem.ToolTipText = ex.Message;
                }
                // Logged the same way as in the single-start check. Exceptions here include a null
                // client when AllowCycleStart is read.
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 启动时检验是否存在用户信息是否绑定
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="client"></param>
        /// <param name="currChl"></param>
        /// <param name="listChl"></param>
        /// <returns></returns>
        internal static bool OnMenuStartCheckIsUerMesBind(SysConfigParam sysConfig, Client client, Channel currChl, List<Channel> listChl)
        {
            // Returns true only when at least one selected channel already has a MES binding; in
            // that case it also shows an error dialog. Returns false in every other case: outside
            // MES start mode, when the binding table does not exist, or when no channel is bound.
            if (sysConfig.sysSet.StartModee != StartMode.MES)
            {
                return false;
            }
            string sql = string.Empty;

            // The table may not exist on the server. Testing for it first avoids querying a
            // missing table, and treats its absence as no binding.
            sql = "show tables like 'QuavilorMesBindinfo'";
            DataView dv = MySqlHelper.Execute(client.SvrIP, sql);
            if (dv.Count == 0)
            {
                return false;
            }

            // Loads every binding row for the current channel's device once. The dev_uid key is
            // built from device type and ID. Each channel is then matched against this in-memory
            // result instead of being queried one at a time.
            sql = string.Format("SELECT * FROM quavilormesbindinfo WHERE dev_uid='{0}'", ValueValidate.MakeDevUid((byte)currChl.DevType, currChl.DevID));
            dv = MySqlHelper.Execute(client.SvrIP, sql);

            string strMsg = string.Empty;
            // Only channels in listChl are considered. Their unit and channel IDs are assumed to
            // belong to currChl's device, because only that device's rows were loaded.
            foreach (Channel chl in listChl)
            {
                // A fresh DataView over the same table per channel, so each RowFilter applies
                // independently. The filter keeps only rows matching this channel's unit_id and
                // chl_id.
                DataView dvTmp = new DataView();
                dvTmp.Table = dv.Table;
                dvTmp.RowFilter = string.Format("unit_id={0} and chl_id={1}", chl.UnitID, chl.ChlID);
                if (dvTmp.Count > 0)
                {
                    // Only the first matching row is read. A test_id above 0 marks the channel as
                    // bound; a zero test_id counts as unbound.
                    UInt32 testID = Sql.ParseUInt32(dvTmp, 0, "test_id");
                    if (testID > 0)
                    {
                        // Builds a list of 1-based channel numbers with a trailing comma. For
                        // example, channels with Index 0 and 3 give "1,4,", which is inserted into
                        // the MesBindAlready message.
                        strMsg = strMsg + (chl.Index + 1).ToString() + ",";
                    }
                }
            }
            // The dialog is shown from inside this check, so calling the method has a visible side
            // effect whenever a binding is found.
            if (!string.IsNullOrWhiteSpace(strMsg))
            {
                MessageBox.Show(string.Format(Common.Resource.Resource1.MesBindAlready, strMsg), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            // No selected channel had a positive test_id, so nothing blocks the start.
            return false;
        }
        #endregion

    }
}
