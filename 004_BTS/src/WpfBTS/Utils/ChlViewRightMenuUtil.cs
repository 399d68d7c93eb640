/*
 * Decides, each time the channel view's right-click menu opens, whether a given menu item is
 * enabled, and for the tag items also whether it is visible. OnMenuChlViewOpening switches on the
 * item's type and hands the current tree node, the current channel and the selected channels to
 * one check per item type. Each check returns a bool for IsEnabled and writes a reason into the
 * item's ToolTip, leaving it empty when the item is allowed. The shared helpers judge channel
 * state (IsChlEnable), server health (IsSvrEnable) and language support (IsLanguageValid), and
 * they put their own message on the tooltip when they refuse. CheckParalRange compares a parallel
 * group's ranges but reports a mismatch through an error message box instead of a tooltip.
 */
using BTSAPI;
using Common;
using Common.Actions;
using static Common.Nda.NdaDefine;
using Common.Resource;
using Network;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Upgrade;
using WpfCommon;
using WpfCommon.Models;
using WpfCommon.UIAction;
using WpfCommon.UIActionJSON;
using WpfCommon.Utils;
using WpfControl.Utils;
using ZwjList;

namespace WpfBTS.Utils
{
    partial class ChlViewRightMenuUtil
    {
        #region 事件处理

        #region 通道右键相关菜单打开事件处理
        /// <summary>
        /// 通道视图右键菜单打开处理，listChl是选中的多个通道，currChl为当前通道
        /// </summary>
        /// <param name="currChl"></param>
        /// <param name="listChl"></param>
        internal static void OnMenuChlViewOpening(ChlRightMenuItem menuItem, IClient client, DeviceTreeNode currNode, Channel currChl, List<Channel> listChl)
        {
            // The configuration is read once here and passed to every check in the switch except
            // the two tag-channel checks, so they all judge against the same settings for this
            // menu opening.
            var sysConfig = RuntimeData.SysConfig;
            // The numeric Type is cast to RightMenuType; a type with no case reaches default and
            // leaves the item's IsEnabled, IsVisible and ToolTip as they were.
            switch ((SysConfigParam.RightMenuType)menuItem.Type)
            {
                // 1.开始-启动单个通道
                case SysConfigParam.RightMenuType.StartSingle:
                    // Starting judges both the clicked channel and the whole selection, because
                    // the other selected channels must match it in aux count, range and device
                    // type.
                    menuItem.IsEnabled = OnMenuStartSingleOpening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                // 47.开始-启动单个通道 [自动循环]
                case SysConfigParam.RightMenuType.CycleStart:
                    // Cycle start also gets the whole selection, but its check rejects a selection
                    // of more than one channel.
                    menuItem.IsEnabled = OnMenuCycleStartOpening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                // 2.停止-单个通道 
                case SysConfigParam.RightMenuType.StopSingle:
                    menuItem.IsEnabled = OnMenuStopSingleOpening(sysConfig, client, currChl, menuItem);
                    break;
                // 42.电池老化-预约暂停
                case SysConfigParam.RightMenuType.ReservPause:
                    // The pause-related items are judged on the selection only, with no single
                    // current channel.
                    menuItem.IsEnabled = OnMenuReservePauseOpening(sysConfig, client, listChl, menuItem);
                    break;
                // 43.电池老化-强制暂停
                case SysConfigParam.RightMenuType.ReservPauseClear:
                    menuItem.IsEnabled = OnMenuReservePauseClearOpening(sysConfig, client, listChl, menuItem);
                    break;
                case SysConfigParam.RightMenuType.EnablePausePreTime:
                    menuItem.IsEnabled = OnMenuEnablePausePreTimeOpening(sysConfig, client, listChl, menuItem);
                    break;
                case SysConfigParam.RightMenuType.CancelPausePreTime:
                    menuItem.IsEnabled = OnMenuCancelPausePreTimeOpening(sysConfig, client, listChl, menuItem);
                    break;
                // 7.继续
                case SysConfigParam.RightMenuType.KeepOn:
                    // Continue receives both the current channel and the selection, as the
                    // history-continue variants below do.
                    menuItem.IsEnabled = OnMenuContinueOpening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                case SysConfigParam.RightMenuType.HistoryKeepOn:
                    menuItem.IsEnabled = OnMenuHisContinueOpening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                case SysConfigParam.RightMenuType.HistoryKeepOnMult:
                    menuItem.IsEnabled = OnMenuHisContinueMultOpening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                // 8.跳至下步
                case SysConfigParam.RightMenuType.JumpNext:
                    menuItem.IsEnabled = OnMenuJumpOpening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                // 46.跳至下一步(程序继续运行)
                case SysConfigParam.RightMenuType.JumpNextMult:
                    menuItem.IsEnabled = OnMenuJumpNextOpening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                // 9.移到
                case SysConfigParam.RightMenuType.MoveToStep:
                    menuItem.IsEnabled = OnMenuMoveOpening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                // 5.并联
                case SysConfigParam.RightMenuType.ParalMult:
                    // Parallel and un-parallel are judged on the selected channels only; the
                    // current channel is not passed.
                    menuItem.IsEnabled = OnMenuParalOpening(sysConfig, client, listChl, menuItem);
                    break;
                // 6.取消并联
                case SysConfigParam.RightMenuType.UnParalMult:
                    menuItem.IsEnabled = OnMenuFreeParalOpening(sysConfig, client, listChl, menuItem);
                    break;
                // 90.一键并联-并联
                case SysConfigParam.RightMenuType.OneKeyParalMult:
                    // The one-key parallel items are judged against the tree node rather than any
                    // channel selection.
                    menuItem.IsEnabled = OnMenuOneKeyParalOpening(sysConfig, client, menuItem, currNode);
                    break;
                // 91.一键并联-取消并联
                case SysConfigParam.RightMenuType.OneKeyUnParalMult:
                    menuItem.IsEnabled = OnMenuOneKeyFreeParalOpening(sysConfig, client, menuItem, currNode);
                    break;
                // 37.电池老化-设置控温箱参数
                case SysConfigParam.RightMenuType.SetTempBox:
                    // Temperature-box items get both the selection and the tree node.
                    menuItem.IsEnabled = OnMenuSetTempBoxOpening(sysConfig, client, listChl, menuItem, currNode);
                    break;
                // 38.电池老化-取消控温箱参数
                case SysConfigParam.RightMenuType.UnSetTempBox:
                    menuItem.IsEnabled = OnMenuFreeTempBoxOpening(sysConfig, client, listChl, menuItem, currNode);
                    break;
                // 23.锁定
                case SysConfigParam.RightMenuType.LockMult:
                    // Lock, unlock, light, unlight, reset alarm and clear flag are judged on the
                    // current channel alone.
                    menuItem.IsEnabled = OnMenuLockOpening(sysConfig, client, currChl, menuItem);
                    break;
                // 24.解锁
                case SysConfigParam.RightMenuType.UnLockMult:
                    menuItem.IsEnabled = OnMenuUnLockOpening(sysConfig, client, currChl, menuItem);
                    break;
                // 35.点亮
                case SysConfigParam.RightMenuType.Light:
                    menuItem.IsEnabled = OnMenuLightOpening(sysConfig, client, currChl, menuItem);
                    break;
                // 36.取消点亮
                case SysConfigParam.RightMenuType.UnLight:
                    menuItem.IsEnabled = OnMenuUnLightOpening(sysConfig, client, currChl, menuItem);
                    break;
                // 12.清除报警
                case SysConfigParam.RightMenuType.ResetAlarm:
                    menuItem.IsEnabled = OnMenuResetAlarmOpening(sysConfig, client, currChl, menuItem);
                    break;
                // 39.重置条码信息
                case SysConfigParam.RightMenuType.ResetBarcode:
                    menuItem.IsEnabled = OnMenuResetBarcodeOpening(sysConfig, client, listChl, menuItem);
                    break;
                // 11.复制工步
                case SysConfigParam.RightMenuType.CopyStep:
                    menuItem.IsEnabled = OnMenuStepCopyOpening(sysConfig, client, listChl, menuItem);
                    break;
                // 10.重置工步
                case SysConfigParam.RightMenuType.ResetStep:
                    menuItem.IsEnabled = OnMenuResetStepOpening(sysConfig, client, listChl, menuItem);
                    break;
                // 13.位置定位
                case SysConfigParam.RightMenuType.Locate:
                    // Locate is judged on the tree node alone, like the water, pressure,
                    // height-gauge, temperature-mode and bus-index map items further down.
                    menuItem.IsEnabled = OnMenuSetMapOpening(sysConfig, client, currNode, menuItem);
                    break;
                // 49，数据比较
                case SysConfigParam.RightMenuType.CurveCompare:
                    menuItem.IsEnabled = OnMenuCurveCompareOpening(sysConfig, client, listChl, menuItem);
                    break;
                // 14.产品信息
                case SysConfigParam.RightMenuType.ChlInfo:
                    menuItem.IsEnabled = OnMenuChlInfoOpening(sysConfig, client, listChl, menuItem);
                    break;
                // 21.查看记录
                case SysConfigParam.RightMenuType.ViewData:
                    menuItem.IsEnabled = OnMenuViewDataOpening(sysConfig, client, listChl, menuItem);
                    break;
                // 17.导出数据
                case SysConfigParam.RightMenuType.ExportData:
                    menuItem.IsEnabled = OnMenuDataSaveAsNdaOpening(sysConfig, client, listChl, menuItem);
                    break;
                // 18.导出Excel
                case SysConfigParam.RightMenuType.ExportExcel:
                    menuItem.IsEnabled = OnMenuDataSaveAsExcelOpening(sysConfig, client, listChl, menuItem);
                    break;
                // 52.生成报表
                case SysConfigParam.RightMenuType.ExportReport:
                    // Report, process card, custom report, unit report and the GFReportOut3 report
                    // below all go through OnMenuDataSaveAsReportOpening, so they are enabled
                    // under exactly the same conditions.
                    menuItem.IsEnabled = OnMenuDataSaveAsReportOpening(sysConfig, client, listChl, menuItem);
                    break;
                // 53.流程卡片
                case SysConfigParam.RightMenuType.ExportProcessCard:
                    menuItem.IsEnabled = OnMenuDataSaveAsReportOpening(sysConfig, client, listChl, menuItem);
                    break;
                // 54.自定义报表
                case SysConfigParam.RightMenuType.CustomerReport:
                    menuItem.IsEnabled = OnMenuDataSaveAsReportOpening(sysConfig, client, listChl, menuItem);
                    break;
                // 56.单体报告
                case SysConfigParam.RightMenuType.UnitReport:
                    menuItem.IsEnabled = OnMenuDataSaveAsReportOpening(sysConfig, client, listChl, menuItem);
                    break;
                // 20.查看日志
                case SysConfigParam.RightMenuType.ViewLogData:
                    menuItem.IsEnabled = OnMenuViewLogOpening(sysConfig, client, listChl, menuItem);
                    break;
                // 84.自动备份
                case SysConfigParam.RightMenuType.AutoBackup:
                    menuItem.IsEnabled = OnMenuAutoBackupOpening(sysConfig, client, listChl, menuItem);
                    break;
                // 63.自动生成报表
                case SysConfigParam.RightMenuType.GFReportOut:
                    menuItem.IsEnabled = OnMenuGFReportOpening(sysConfig, client, listChl, menuItem);
                    break;
                // 64.冻干三元生成报表
                case SysConfigParam.RightMenuType.GFReportOut3:
                    menuItem.IsEnabled = OnMenuDataSaveAsReportOpening(sysConfig, client, listChl, menuItem);
                    break;

                // 数据导出
                case SysConfigParam.RightMenuType.ExportMyskDB:
                    menuItem.IsEnabled = OnMenuExportOpening(sysConfig, client, listChl, menuItem);
                    break;
                // 19.单位设置
                case SysConfigParam.RightMenuType.SetUnit:
                    menuItem.IsEnabled = OnMenuUnitSetOpening(sysConfig, client, listChl, menuItem);
                    break;
                // 15.清除标记
                case SysConfigParam.RightMenuType.ClearFlagMult:
                    menuItem.IsEnabled = OnMenuClearFlagOpening(sysConfig, client, currChl, menuItem);
                    break;
                // 82.开始-启动水位电池
                case SysConfigParam.RightMenuType.Start_Water_Chl:
                    menuItem.IsEnabled = OnMenuWaterOpenOpening(sysConfig, client, currNode, currChl, listChl, menuItem);
                    break;
                // 83.停止-停止水位电池
                case SysConfigParam.RightMenuType.Stop_Water_Chl:
                    menuItem.IsEnabled = OnMenuWaterCloseOpening(sysConfig, client, currNode, currChl, listChl, menuItem);
                    break;
                // 80.水位
                case SysConfigParam.RightMenuType.WaterMap:
                    menuItem.IsEnabled = OnMenuWaterMapOpening(sysConfig, client, currNode, menuItem);
                    break;
                // 81.压力
                case SysConfigParam.RightMenuType.PressureMap:
                    menuItem.IsEnabled = OnMenuPressureMapOpening(sysConfig, client, currNode, menuItem);
                    break;

                // 88.高度规查看
                case SysConfigParam.RightMenuType.HeightGauge:
                    menuItem.IsEnabled = OnMenuHeightGuageMapOpening(sysConfig, client, currNode, menuItem);
                    break;

                case SysConfigParam.RightMenuType.TempMode:
                    menuItem.IsEnabled = OnMenuTempModeMapOpening(sysConfig, client, currNode, menuItem);
                    break;

                case SysConfigParam.RightMenuType.SendBin:
                    // The send and stop-send items for the various BMS channels each have their
                    // own check, and all of them get the current channel and the selection.
                    menuItem.IsEnabled = OnMenuAllSendBinOpening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                case SysConfigParam.RightMenuType.SendBreakPointA:
                    menuItem.IsEnabled = OnMenuSendBmsDataFrameOpening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                case SysConfigParam.RightMenuType.SendBreakPointB:
                    menuItem.IsEnabled = OnMenuSendDbcGeneralOpening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                case SysConfigParam.RightMenuType.SendBreakPointR4858:
                    menuItem.IsEnabled = OnMenuSendRs485BinOpening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                case SysConfigParam.RightMenuType.StopSend:
                    menuItem.IsEnabled = OnMenuAllStopBmsOpening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                case SysConfigParam.RightMenuType.StopSendBmsA:
                    menuItem.IsEnabled = OnMenuStopBmsDataFrameOpening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                case SysConfigParam.RightMenuType.StopSendBmsB:
                    menuItem.IsEnabled = OnMenuStopSendDbcOpening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                case SysConfigParam.RightMenuType.StopSendBmsR4858:
                    menuItem.IsEnabled = OnMenuStopSendRs485Opening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                // 79.轮位图
                case SysConfigParam.RightMenuType.BusIndexMap:
                    menuItem.IsEnabled = OnMenuBusIndexMapOpening(sysConfig, client, currNode, menuItem);
                    break;
                case SysConfigParam.RightMenuType.BinDataHistory:
                    menuItem.IsEnabled = OnMenuBinDataHistoryOpening(sysConfig, client, listChl, menuItem);
                    break;

                case SysConfigParam.RightMenuType.AddTagChannel:
                    // The tag-channel items are the only ones here whose visibility is decided:
                    // the return value sets IsVisible and the out parameter sets IsEnabled, so an
                    // item can be shown but disabled.
                    menuItem.IsVisible = OnMenuAddTagChannelOpening(listChl, menuItem, out var isAddEnabled);
                    menuItem.IsEnabled = isAddEnabled;
                    break;
                case SysConfigParam.RightMenuType.DeleteTagChannel:
                    // Delete mirrors add, with its own out flag so that the two cases never share
                    // a variable.
                    menuItem.IsVisible = OnMenuDeleteTagChannelOpening(listChl, menuItem, out var isDeleteEnabled);
                    menuItem.IsEnabled = isDeleteEnabled;
                    break;

                // Unhandled types return without touching the item.
                default:
                    return;
            }
        }


        #endregion
        #endregion
        #region 核心功能
        #region 语言版本相关函数
        /// <summary>
        /// 该通道是否支持语言切换
        /// </summary>
        /// <param name="languange">要切换的语言类型（中文英文）</param>
        public static bool IsLanguageValid(IClient client, Channel currChl, SysConfigParam.Language_Tpye languange)
        {
            // Channels whose DevType passes DevType.Is9S are accepted before any other check is
            // made.
            if (DevType.Is9S(currChl.DevType))
                return true;

            // Every early return in this method answers true; the only false comes from the
            // device's recorded language further down.
            if (client == null || currChl == null)
                return true;

            //通道不在线不用判断
            if (!currChl.IsOnline)
                return true;

            //"非解锁" 或  "非A版设备支持的设置语言"
            if (languange == SysConfigParam.Language_Tpye.EN_LAN ||
                languange == SysConfigParam.Language_Tpye.SYS_LAN)
                return true;

            // 协议对每通道新加了工步放起始量程参数，我们信任该通道支持语言切换
            if (currChl.ListStepRange?.Count >= 4)
                return true;

            // A device the client cannot find is not held against the channel, so the language
            // check passes.
            Device dev = client.LookForDev(currChl.DevType, currChl.DevID);
            if (dev == null)
                return true;

            // Channels are grouped by eight using integer division, for example RealChlID 13 gives
            // group 1 and RealChlID 7 gives group 0; the group is the key into the device's
            // XwjLanguage table.
            int BtsIndex = currChl.RealChlID / 8;
            if (!dev.XwjLanguage.ContainsKey(BtsIndex))
                return true;

            // At this point the requested language is neither EN_LAN nor SYS_LAN, so the request
            // is refused only when the channel's group records EN_LAN; a group with no entry
            // passes.
            if (dev.XwjLanguage[BtsIndex] == SysConfigParam.Language_Tpye.EN_LAN)
                return false;

            return true;
        }
        #endregion

        /// <summary>
        /// Client9 always passes. A Client is checked for disk, memory, thread and MySQL status in
        /// that order, and the first failure sets its tooltip. Any other client, including null,
        /// since a null fails both type tests, is reported as server offline.
        /// </summary>
        static bool IsSvrEnable(IClient iClient, ChlRightMenuItem menuItem)
        {
            if (iClient is Client9)
            {
                return true;
            }
            else if (iClient is Client client)
            {
                //服务器异常情况，不允许使用一些通道功能
                if (client.SvrDisStatus >= 2)            //服务器硬盘不足，错误及警告
                {
                    // Reached only when the disk status is 2 or higher, so a status of 1 still
                    // lets the item enable.
                    if (menuItem != null)
                        menuItem.ToolTip = Resource.svrDiskWarn;
                    return false;
                }

                // Unlike disk, the memory, thread and MySQL statuses block on any positive value.
                if (client.SvrMemoryStatus > 0)          //内存不足
                {
                    if (menuItem != null)
                        menuItem.ToolTip = Resource.svrMemoryWarn;
                    return false;
                }

                if (client.SvrThreadStatus > 0)          //线程数不足
                {
                    if (menuItem != null)
                        menuItem.ToolTip = Resource.svrThreadWarn;
                    return false;
                }

                if (client.SvrMysqlStatus > 0)          //MysqlDB连接不上
                {
                    if (menuItem != null)
                        menuItem.ToolTip = Resource.svrMysqlWarn;
                    return false;
                }

                return true;
            }
            else
            {
                // This branch covers a null client as well as any IClient that is neither Client9
                // nor Client.
                if (menuItem != null)
                    menuItem.ToolTip = Resource.svrOffline;
                return false;
            }
        }

        /// <summary>
        /// Checks run in the order null, offline, aux offline, calibrating, locked, and the first
        /// one to fail sets the tooltip. The lock check runs only when bCheckLock is true.
        /// </summary>
        static bool IsChlEnable(Channel currChl, ChlRightMenuItem menuItem, bool bCheckAux, bool bCheckLock = true)
        {
            if (currChl == null)
            {
                if (menuItem != null)
                    menuItem.ToolTip = Resource.selectChlNull;
                return false;
            }

            if (!currChl.IsOnline)
            {
                if (menuItem != null)
                    menuItem.ToolTip = Resource.chlOffline;
                return false;
            }

            // The aux check is opt-in: start and cycle start pass true, while stop passes false,
            // so a channel whose aux channels are offline can still be stopped.
            if (bCheckAux)
            {
                if (!currChl.IsAuxOnline)
                {
                    if (menuItem != null)
                        menuItem.ToolTip = Resource.auxChlOffline;
                    return false;
                }
            }

            if (currChl.IsCaling)
            {
                if (menuItem != null)
                    menuItem.ToolTip = Resource.caliing;
                return false;
            }

            // Stop passes false here too, so a locked channel can still be stopped but not
            // started.
            if (bCheckLock && currChl.Locked)
            {
                if (menuItem != null)
                    menuItem.ToolTip = Resource.chlLocked;
                return false;
            }

            return true;
        }

        /// <summary>
        /// 检查所有并联通道的量程是否一致
        /// </summary>
        /// <param name="chl"></param>
        /// <returns></returns>
        static bool CheckParalRange(Channel chl)
        {
            // Checks every channel in the main channel's ParallChls against the main channel. The
            // first mismatch in charge current range or step ranges shows an error dialog and
            // returns false. A channel with no parallel members passes.
            if (chl.ParallChls.Count > 0)
            {
                foreach (Channel parallChl in chl.ParallChls)
                {
                    // Charge current ranges are compared with exact float inequality, not the
                    // tolerance helper used by OnMenuParalOpening.
                    if (chl.ChgCurrRange != parallChl.ChgCurrRange)
                    {
                        MessageBoxEx.ShowError(Resource.paralErr1, Resource.error);
                        return false;
                    }
                    // Comparing the counts first keeps the index in the element loop below within
                    // both lists.
                    if (chl.ListStepRange.Count != parallChl.ListStepRange.Count)
                    {
                        MessageBoxEx.ShowError(Resource.paralErr2, Resource.error);
                        return false;
                    }
                    for (int l = 0; l < chl.ListStepRange.Count; l++)       //遍历各自工步量程
                    {
                        if (chl.ListStepRange[l] != parallChl.ListStepRange[l])
                        {
                            MessageBoxEx.ShowError(Resource.paralErr2, Resource.error);
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        // 1.开始 按钮响应函数 - 启动单个通道
        static bool OnMenuStartSingleOpening(SysConfigParam sysConfig, IClient client, Channel currChl, List<Channel> listChl, ChlRightMenuItem menuItem = null)
        {
            // Any exception thrown by a check puts its message on the tooltip, is logged and
            // disables the item.
            try
            {
                // A throwaway item lets the checks write tooltips when the caller passes no menu
                // item.
                if (menuItem == null)
                    menuItem = new ChlRightMenuItem();

                // Permission to start is checked before any channel state, so a user without the
                // right sees that reason first.
                if (!Allow(client, UserManager.type.Start, currChl, menuItem))
                    return false;

                // Requires the main channel's aux channels to be online and the channel to be
                // unlocked, in addition to being online and not calibrating.
                if (!IsChlEnable(currChl, menuItem, true, true))        //启动前判断选中的主通道，需要附属通道存在以便并联检测附属通道离线情况
                    return false;


                //一般按照工作类型判断能否启动，如果设置了空闲时允许启动则跳过此判断
                if (!sysConfig.sysSet.AllowStartWhenFree)
                {
                    // These work types block starting unless AllowStartWhenFree is set. Even with
                    // that setting, WorkType.AllowStart below can still refuse.
                    if (currChl.WorkTypee == WorkType.type.CheckDev ||
                        currChl.WorkTypee == WorkType.type.Calibrate ||
                        currChl.WorkTypee == WorkType.type.LvCur ||
                        currChl.WorkTypee == WorkType.type.Sample ||
                        currChl.WorkTypee == WorkType.type.ShutPause ||
                        currChl.WorkTypee == WorkType.type.Bms)
                    {
                        menuItem.ToolTip = Resource.workTypeCanNotStart;
                        return false;
                    }
                }

                if (currChl.IsCaling)
                {
                    if (menuItem != null)
                        menuItem.ToolTip = Resource.caliing;
                    return false;
                }

                // This check applies whatever AllowStartWhenFree says.
                if (!WorkType.AllowStart(currChl.WorkTypee))
                {
                    menuItem.ToolTip = Resource.workTypeCanNotStart;
                    return false;
                }

                if (currChl.Locked)
                {
                    menuItem.ToolTip = Resource.chlLocked;
                    return false;
                }

                // Each channel is compared with the one before it, so all selected channels must
                // agree. With three channels the pairs checked are 1 against 0 and 2 against 1,
                // which compares aux channel count, the current range Unit.GetCurrRange derives
                // from ChgParalRange, and device type.
                if (listChl.Count > 1)
                {
                    for (int i = 1; i < listChl.Count; i++)
                    {
                        if (listChl[i].ListAuxChl.Count != listChl[i - 1].ListAuxChl.Count)
                        {
                            menuItem.ToolTip = Resource.auxCountDiff;
                            return false;
                        }

                        if (Unit.GetCurrRange(listChl[i].ChgParalRange) != Unit.GetCurrRange(listChl[i - 1].ChgParalRange))
                        {
                            menuItem.ToolTip = Resource.rangeDiff;
                            return false;
                        }

                        if (listChl[i].DevType != listChl[i - 1].DevType)//仪器类型不一致
                        {
                            if (menuItem != null)
                                menuItem.ToolTip = Resource.devTypeNoSame;
                            return false;
                        }
                    }
                }

                // A zero charge current range on any selected channel, not only the current one,
                // disables start.
                foreach (Channel chl in listChl)
                {
                    if (BTS.IsZero(chl.ChgCurrRange))
                    {
                        if (menuItem != null)
                            menuItem.ToolTip = Resource.RangeIsZero;
                        return false;
                    }
                }

                // Language support is checked on the current channel only, not on every selected
                // channel.
                if (!IsLanguageValid(client, currChl, sysConfig.Language))
                {
                    menuItem.ToolTip = Resource.noLanguagePopedom;
                    return false;
                }

                // Server health is checked last, so any channel-level reason takes priority in the
                // tooltip.
                if (!IsSvrEnable(client, menuItem))
                    return false;

                // Clearing the tooltip removes any reason left over from an earlier opening of the
                // menu.
                menuItem.ToolTip = string.Empty;
                return true;
            }
            catch (Exception e)
            {
                menuItem.ToolTip = e.Message;
                LogFile.LogErr($" {e.ToString()}");
                return false;
            }

        }

        // 47.开始 按钮响应函数 - 启动单个通道[自动循环]
        static bool OnMenuCycleStartOpening(SysConfigParam sysConfig, IClient client, Channel currChl, List<Channel> listChl, ChlRightMenuItem menuItem = null)
        {
            try
            {
                if (menuItem == null)
                    menuItem = new ChlRightMenuItem();

                // Cycle start needs a Client: Client9 and any other client type both get the same
                // unavailable tooltip.
                if (client is Client9)
                {
                    if (menuItem != null)
                        menuItem.ToolTip = Resource.disableSvrFunc;
                    return false;
                }

                if (!(client is Client))  //非服务器客户端此功能不可用
                {
                    if (menuItem != null)
                        menuItem.ToolTip = Resource.disableSvrFunc;
                    return false;
                }

                // The server must report AllowCycleStart; otherwise the tooltip asks for a server
                // upgrade.
                if (!(client as Client).AllowCycleStart)
                {
                    menuItem.ToolTip = Resource.pleaseUpgradeSvr;
                    return false;
                }

                if (!Allow(client, UserManager.type.StartInCycle, currChl, menuItem))
                    return false;

                if (!IsChlEnable(currChl, menuItem, true, true))
                    return false;

                // Cycle start is stricter than a normal start and accepts only the Normal work
                // type, with no AllowStartWhenFree override.
                if (currChl.WorkTypee != WorkType.type.Normal)
                {
                    menuItem.ToolTip = Resource.workTypeCanNotStart;
                    return false;
                }

                // More than one selected channel disables cycle start; an empty selection is not
                // caught by this check.
                if (listChl.Count > 1)
                {
                    menuItem.ToolTip = Resource.chlTooMuch;
                    return false;
                }

                if (!IsLanguageValid(client, currChl, sysConfig.Language))
                {
                    menuItem.ToolTip = Resource.noLanguagePopedom;
                    return false;
                }

                if (!IsSvrEnable(client, menuItem))
                    return false;

                menuItem.ToolTip = string.Empty;
                return true;
            }
            catch (Exception e)
            {
                menuItem.ToolTip = e.Message;
                LogFile.LogErr($" {e.ToString()}");
                return false;
            }
        }

        // 2.停止-通道 按钮响应函数 
        static bool OnMenuStopSingleOpening(SysConfigParam sysConfig, IClient client, Channel currChl, ChlRightMenuItem menuItem = null)
        {
            try
            {
                if (menuItem == null)
                    menuItem = new ChlRightMenuItem();

                // Stopping checks permission, then only online and calibrating state, since both
                // aux and lock checks are turned off.
                if (!Allow(client, UserManager.type.Stop, currChl, menuItem))
                    return false;

                //要停止时  先判断通道是否在线、是否在校准
                if (!IsChlEnable(currChl, menuItem, false, false))
                    return false;

                // Whether the work type can be stopped also depends on the device type and the
                // AllowStopWhenPause setting. Stop makes no server-health check.
                if (!WorkType.AllowStop(currChl.WorkTypee, currChl.DevType, sysConfig.sysSet.AllowStopWhenPause))
                {
                    menuItem.ToolTip = Resource.workTypeCanNotStop;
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
            catch (Exception e)
            {
                menuItem.ToolTip = e.Message;
                LogFile.LogErr($" {e.ToString()}");
                return false;
            }
        }

        // 5.并联 按钮响应函数(多通道)
        static bool OnMenuParalOpening(SysConfigParam sysConfig, IClient client, List<Channel> listChl, ChlRightMenuItem menuItem)
        {
            try
            {
                if (menuItem == null)
                    menuItem = new ChlRightMenuItem();

                // Client9 clients cannot use parallel.
                if (client is Client9) //9S子站客户端禁用此功能
                {
                    if (menuItem != null)
                        menuItem.ToolTip = Resource.disableSvrFunc;
                    return false;
                }

                // Before the count is checked, any selected channel whose DevType value is 255 or
                // that is locked disables the item, each with its own tooltip.
                foreach (Channel chl in listChl)     //多通道为工步同量程的多主通道
                {
                    if ((int)chl.DevType == 255)
                    {
                        menuItem.ToolTip = Resource.btsvUnable;
                        return false;
                    }

                    if (chl.Locked)
                    {
                        menuItem.ToolTip = Resource.chlLocked;
                        return false;
                    }
                }

                // Parallel needs between two and eight channels. A selection of zero or one falls
                // through to the selection-count tooltip at the end.
                if (listChl.Count >= 2)
                {
                    // Permission is checked against the first selected channel only.
                    if (!Allow(client, UserManager.type.Parall, listChl[0], menuItem))
                        return false;

                    if (listChl.Count > 8)
                    {
                        menuItem.ToolTip = Resource.chlTooMuch;
                        return false;
                    }

                    // Zero range, empty step list and -1 indices mean nothing has been recorded
                    // yet; the first channel fills them in and each later channel is compared with
                    // them.
                    float currRange = 0;
                    List<float> stepRange = new List<float>();
                    int btsIndex = -1;
                    int realChlID = -1;
                    bool canDiffXwj = true;
                    foreach (Channel chl in listChl)
                    {
                        if (!chl.IsOnline)
                        {
                            menuItem.ToolTip = Resource.chlOffline;
                            return false;
                        }

                        // A channel that already belongs to a parallel group, either as a member
                        // or as a main channel with members, cannot join another.
                        if (chl.ParallMainChl != null || chl.ParallChls.Count >= 1)
                        {
                            menuItem.ToolTip = Resource.chlParallExist;
                            return false;
                        }

                        if (chl.IsCaling)
                        {
                            if (menuItem != null)
                                menuItem.ToolTip = Resource.caliing;
                            return false;
                        }

                        if (chl.WorkTypee != WorkType.type.Normal)
                        {
                            menuItem.ToolTip = Resource.chlNotFinish;
                            return false;
                        }

                        // Each channel's device must be found, since its Xwj info decides whether
                        // channels from different groups may be combined.
                        Common.Device dev = client.LookForDev(chl.DevType, chl.DevID);
                        if (dev == null)
                        {
                            if (menuItem != null)
                                menuItem.ToolTip = string.Format(Resource1.AutoLineN21Send11, chl.DevID);
                            return false;
                        }

                        uint xwjFunction = 0;
                        // DicXwjInfo is keyed by XwjID + 1. A missing entry leaves the function
                        // word at 0, which is passed to IsDiffXwjParal as is.
                        if (dev.DicXwjInfo.ContainsKey(chl.XwjID + 1))
                            xwjFunction = dev.DicXwjInfo[chl.XwjID + 1].XwjFunction;
                        // Once any channel's Xwj does not allow cross-group parallel, canDiffXwj
                        // stays false for the rest of the loop, and the group and adjacency rules
                        // apply from that channel on.
                        if (!NdaDefine.IsDiffXwjParal(xwjFunction))
                            canDiffXwj = false;

                        int curBtsIndex = chl.RealChlID / 8;
                        // With cross-group parallel not allowed, every channel must fall in the
                        // same group of eight as the previous one. RealChlID 7 followed by 8
                        // fails, because 7/8 = 0 and 8/8 = 1.
                        if (!canDiffXwj && btsIndex != -1 && curBtsIndex != btsIndex)
                        {
                            menuItem.ToolTip = Resource.xwjDiff;
                            return false;
                        }
                        btsIndex = curBtsIndex;

                        // Channels must also be consecutive in selection order. RealChlIDs 3, 4, 5
                        // pass; 3, 5 fails, and so does 4, 3, because each ID must be exactly one
                        // more than the last.
                        if (!canDiffXwj && realChlID != -1 && chl.RealChlID != realChlID + 1)      //必须选中相邻编号的通道
                        {
                            menuItem.ToolTip = Resource.chlNotContinue;
                            return false;
                        }
                        realChlID = chl.RealChlID;

                        // A zero range counts as unset, so if the first channel's range is zero
                        // the next channel's range becomes the reference. Later ranges are
                        // compared with BTS.EqualValue rather than exact equality.
                        if (BTS.IsZero(currRange))
                        {
                            currRange = chl.ChgCurrRange;
                        }
                        else if (!BTS.EqualValue(chl.ChgCurrRange, currRange)) //通道量程不一致
                        {
                            menuItem.ToolTip = Resource.rangeDiff;
                            return false;
                        }

                        // The first channel with a non-empty step range list becomes the
                        // reference. A later channel must have the same count and exactly equal
                        // values at each index.
                        if (stepRange.Count == 0)
                        {
                            stepRange = chl.ListStepRange;
                        }
                        else
                        {
                            if (stepRange.Count != chl.ListStepRange.Count)          //工步量程不一致
                            {
                                menuItem.ToolTip = Resource.rangeDiff;
                                return false;
                            }

                            for (int i = 0; i < stepRange.Count; i++)
                            {
                                if (stepRange[i] != chl.ListStepRange[i])          //工步量程不一致
                                {
                                    menuItem.ToolTip = Resource.rangeDiff;
                                    return false;
                                }
                            }
                        }

                        // Unlike start, every channel in the selection must pass the language
                        // check.
                        if (!IsLanguageValid(client, chl, sysConfig.Language))
                        {
                            menuItem.ToolTip = Resource.noLanguagePopedom;
                            return false;
                        }
                    }

                    menuItem.ToolTip = string.Empty;
                    return true;
                }

                // Reached only when fewer than two channels are selected.
                menuItem.ToolTip = Resource.selectChlCountErr;
                return false;
            }
            catch (Exception e)
            {
                menuItem.ToolTip = e.Message;
                LogFile.LogErr($" {e.ToString()}");
                return false;
            }
        }

        // 主界面功能按钮6.取消并联 - 响应函数(多通道)
        static bool OnMenuFreeParalOpening(SysConfigParam sysConfig, IClient client, List<Channel> listChl, ChlRightMenuItem menuItem)
        {
            try
            {
                if (menuItem == null)
                    menuItem = new ChlRightMenuItem();

                // Client9 clients cannot remove parallel either.
                if (client is Client9) //9S子站客户端禁用此功能
                {
                    if (menuItem != null)
                        menuItem.ToolTip = Resource.disableSvrFunc;
                    return false;
                }

                foreach (Channel chl in listChl)     //多通道为工步同量程的多主通道
                {
                    if ((int)chl.DevType == 255)
                    {
                        menuItem.ToolTip = Resource.btsvUnable;
                        return false;
                    }

                    if (chl.Locked)
                    {
                        menuItem.ToolTip = Resource.chlLocked;
                        return false;
                    }
                }

                // An empty selection gets its own tooltip before the permission check reads
                // listChl[0].
                if (listChl.Count <= 0)
                {
                    menuItem.ToolTip = Resource.selectChlNull;
                    return false;
                }

                if (!Allow(client, UserManager.type.Parall, listChl[0], menuItem))
                    return false;

                if (listChl.Count <= 0)
                {
                    menuItem.ToolTip = Resource.selectChlNull;
                    return false;
                }

                // Exactly one channel must be selected, and it must be the main channel of a
                // group, because the next checks require it to have parallel members.
                if (listChl.Count != 1)
                {
                    menuItem.ToolTip = Resource.chlTooMuch;
                    return false;
                }

                if (!listChl[0].IsOnline)
                {
                    menuItem.ToolTip = Resource.chlOffline;
                    return false;
                }
                // A channel with no ParallChls entries is not a parallel main channel, so there is
                // nothing to remove.
                if (listChl[0].ParallChls.Count() <= 0)
                {
                    menuItem.ToolTip = Resource.chlNoParal;
                    return false;
                }

                if (listChl[0].IsCaling)
                {
                    if (menuItem != null)
                        menuItem.ToolTip = Resource.caliing;
                    return false;
                }

                // The group can be released only when its main channel is in the Normal work type.
                if (listChl[0].WorkTypee != WorkType.type.Normal)
                {
                    menuItem.ToolTip = Resource.chlNotFinish;
                    return false;
                }

                if (!IsLanguageValid(client, listChl[0], sysConfig.Language))
                {
                    menuItem.ToolTip = Resource.noLanguagePopedom;
                    return false;
                }

                menuItem.ToolTip = string.Empty;
                return true;
            }
            catch (Exception e)
            {
                menuItem.ToolTip = e.Message;
                LogFile.LogErr($" {e.ToString()}");
                return false;
            }

        }

        #endregion
    }
}
