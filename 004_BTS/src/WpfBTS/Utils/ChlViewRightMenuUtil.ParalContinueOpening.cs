/*
 * Static predicates that decide whether each channel right-click menu action may be enabled:
 * one-key parallel, one-key free parallel, temporary box merge and unmerge, continue, history
 * continue, batch history continue, characteristic jump, jump to next, and channel move. Each runs
 * an ordered chain of gates (client type, selected tree node, permission through Allow, channel
 * lock, online and work-type state, language through IsLanguageValid) and returns false at the
 * first failure, writing that reason into menuItem.ToolTip. On success the tooltip is cleared to
 * an empty string. Any exception is caught, its message shown as the tooltip and logged, and the
 * action is reported as unavailable.
 */
using BTSBusinessControls.Models;
using Common;
using Common.Define;
using Common.UserManager;
using Common.Resource;
using Common.Nda;
using Common.DataBase.Business;
using Common.DataBase.Global;
using Common.DataBase.Global.UserGroup;
using Common.DataBase.Global.UserInfo;
using Common.DataBase;
using Common.MacParams;
using Common.MacParams.Splice;
using Common.PrtCurve;
using Common.PrtCurve.Curve;
using Common.PrtCurve.Estimate;
using Common.PrtCurve.EstimateNew;
using Common.PrtCurve.EstimateNew.Element;
using Common.PrtCurve.EstimateNew.Element.Abnormal;
using Common.PrtCurve.EstimateNew.Element.Auxilairy;
using Common.PrtCurve.EstimateNew.Element.Process;
using Common.PrtCurve.EstimateNew.Element.Result;
using Common.PrtCurve.EstimateNew.Element.Slope;
using Common.PrtCurve.EstimateNew.Element.StatisticEstimate;
using Common.PrtCurve.EstimateNew.Element.SubCurve;
using Common.PrtCurve.EstimateNew.Element.Test;
using Common.PrtCurve.Hang;
using Common.PrtCurve.Inter;
using Common.PrtCurve.Trip;
using Common.PrtCurve.Trip.PickUp;
using Common.PrtCurve.Trip.Trip;
using Network;
using WpfCommon;
using WpfCommon.Models;
using Common.Japan.CauseAndCounter;
using Common.MySqlUpload;
using Common.Nda.NdaParams.Input;
using Common.Nda.NdaErrors;
using Common.Nda;
using WpfBTS.BusinessLogic;
using WpfBTS.Utils;
using WpfBTSDALib;
using WpfBTSDALib.Export;
using WpfCommon.Equip;
using WpfCommon.Models;
using Common.Nda.NdaParams.Trip;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WpfBTS.Print;
using Common.Nda.NdaParams.Boost86;
using Common.PrtEquip;
using Common.DataBase.Business.SWSelect;
using Common.Nda.NdaParams;
using Common.Nda.NdaParams.Output;
using WpfCommon.Print;
using Common.PrtCurve.Setting;
using Common.PrtCurve.Setting.PRTSpecial;
using WpfCommon.Utils;
using WpfBTS.View;
using Common.DataBase.Business.SWSelect.SWSelectRemarkParams;

namespace WpfBTS.Utils
{
    internal partial class ChlViewRightMenuUtil
    {
        #region 一键并联/一键自由并联


        /// <summary>
        /// 一键并联菜单
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="client"></param>
        /// <param name="menuItem"></param>
        /// <param name="currNode"></param>
        /// <returns></returns>
        private static bool OnMenuOneKeyParalOpening(SysConfigParam sysConfig, IClient client, ChlRightMenuItem menuItem, DeviceTreeNode currNode)
        {
            // Every lookup below runs inside this try, so a failing client or device query ends in
            // the catch block, which disables the item instead of letting the exception escape the
            // menu opening.
            try
            {
                //远程需要支持一键并联
                if (!(client is Network.Client))
                {
                    // menuItem can be null in this method, so every tooltip write is wrapped in
                    // its own null check and only the boolean result is returned.
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.disableSvrFunc;
                    }
                    return false;
                }
                // The type check just above guarantees that this cast yields a Client. A connected
                // server without the AllowParalAlll capability gets the upgrade hint instead of
                // the generic unsupported message.
                if (!(client as Client).AllowParalAlll)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.pleaseUpgradeSvr;
                    }
                    return false;
                }
                //只对通道进行操作，因此必须选中某个设备
                if (currNode == null || currNode.NodeType != DeviceTreeNodeType.Device)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.selectDevInDevList;
                    }
                    return false;
                }

                // The channels are taken from the selected device node, not from the user's
                // channel selection, so the action always covers every channel the client knows
                // for that device.
                List<Channel> listChl = client.LookForChls(currNode.DevType, currNode.DevID);
                // Channels are paired, so an odd count is refused before any other channel check.
                // For example, 7 channels gives 7 % 2 = 1 and the ChlCountEven tooltip. An empty
                // list passes this test (0 % 2 = 0) and is refused later by the count branch.
                if (listChl.Count % 2 != 0)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.ChlCountEven;
                    }
                    return false;
                }
                // This pre-scan rejects the whole device if any channel is a BTSVD channel or is
                // locked, and it runs before the permission check, so those reasons take priority
                // in the tooltip.
                foreach (Channel chl in listChl)
                {
                    if (chl.DevType == DevType.BTSVD)
                    {
                        if (menuItem != null)
                        {
                            menuItem.ToolTip = Resource.btsvUnable;
                        }
                        return false;
                    }
                    if (chl.Locked)
                    {
                        if (menuItem != null)
                        {
                            menuItem.ToolTip = Resource.chlLocked;
                        }
                        return false;
                    }
                }
                // Fewer than two channels, including an empty device, falls to the else branch and
                // gets selectChlCountErr.
                if (listChl.Count >= 2)
                {
                    //1.选中的通道必须有权限
                    //2.选中的通道电流范围必须相同
                    //3.每个通道的档位范围必须相同
                    //4.所有通道必须没有并联
                    //5.所有通道必须在线
                    //6.所有通道的工作类型必须是Empty
                    if (!Allow(client, type.CHL_3PHASE_PARAL, listChl[0], menuItem))
                    {
                        // Allow writes its own tooltip on failure, so nothing is set here.
                        // Permission is tested only against the first channel of the device.
                        return false;
                    }
                    // Zero is the "no reference yet" marker. The first channel with a non-zero
                    // range becomes the reference, so a leading channel whose range is zero is
                    // never compared. For example, ranges 0, 50, 50 give reference 50 at the
                    // second channel and pass.
                    float currRange = 0f;
                    // An empty list marks "no reference yet". The first channel with step ranges
                    // sets the reference by assigning its list, and every later channel must match
                    // it element by element.
                    List<float> listStepRange = new List<float>();
                    // -1 means no channel has been visited yet, so the first channel is never
                    // tested for continuity.
                    int lastChlID = -1;
                    // This starts true and becomes false permanently once any channel's sub-device
                    // function word fails IsDiffXwjParal. From that channel on, the consecutive-ID
                    // rule below is enforced.
                    bool isDiffXwj = true;
                    foreach (Channel chl in listChl)
                    {
                        if (!chl.IsOnline)
                        {
                            if (menuItem != null)
                            {
                                menuItem.ToolTip = Resource.chlOffline;
                            }
                            return false;
                        }
                        //已并联不允许扩展
                        if (chl.ParallMainChl != null || chl.ParallChls.Count >= 1)
                        {
                            if (menuItem != null)
                            {
                                menuItem.ToolTip = Resource.chlParallExist;
                            }
                            return false;
                        }
                        if (chl.WorkTypee != WorkType.Empty)
                        {
                            if (menuItem != null)
                            {
                                menuItem.ToolTip = Resource.chlNotFinish;
                            }
                            return false;
                        }
                        // The device is resolved for every channel. A missing device makes the
                        // tooltip a formatted message that carries the channel's DevID.
                        Device dev = client.LookForDev(chl.DevType, chl.DevID);
                        if (dev == null)
                        {
                            if (menuItem != null)
                            {
                                string itemInfo = string.Format(Resource1.AutoLineN21Send11, chl.DevID);
                                menuItem.ToolTip = itemInfo;
                            }
                            return false;
                        }
                        // The function word stays 0 when the device's sub-device dictionary has no
                        // entry under XwjID + 1. That 0 is still passed to IsDiffXwjParal.
                        uint nZwjFunctionEx = 0;
                        if (dev.DicXwjInfo.ContainsKey((chl.XwjID + 1)))//解决Form群组中子装置不支持的问题
                        {
                            nZwjFunctionEx = dev.DicXwjInfo[(chl.XwjID + 1)].XwjFunction;
                        }

                        if (!NdaDefine.IsDiffXwjParal(nZwjFunctionEx))
                        {
                            isDiffXwj = false;
                        }

                        // Continuity is measured on RealChlID. For example, when the previous
                        // channel had RealChlID 4 and this one has 6, then 6 != 4 + 1 and the
                        // chlNotContinue tooltip is set. While isDiffXwj is still true, gaps are
                        // tolerated.
                        if (!isDiffXwj && lastChlID != -1 && chl.RealChlID != lastChlID + 1)//Form群组不强验连续性
                        {
                            if (menuItem != null)
                            {
                                menuItem.ToolTip = Resource.chlNotContinue;
                            }
                            return false;
                        }
                        // This is updated even when the continuity test was skipped, so each
                        // comparison is always against the immediately preceding channel in list
                        // order.
                        lastChlID = chl.RealChlID;


                        // The current-range reference is compared with BTS.IsZero and
                        // BTS.EqualValue rather than == on the floats.
                        if (BTS.IsZero(currRange))
                        {
                            currRange = chl.ChgCurrRange;
                        }
                        else
                        {
                            if (!BTS.EqualValue(chl.ChgCurrRange, currRange))
                            {
                                if (menuItem != null)
                                {
                                    menuItem.ToolTip = Resource.rangeDiff;
                                }
                                return false;
                            }
                        }


                        if (listStepRange.Count == 0)
                        {
                            listStepRange = chl.ListStepRange;
                        }
                        else
                        {
                            // A different number of step ranges is reported with the same
                            // rangeDiff tooltip as a current-range mismatch.
                            if (listStepRange.Count != chl.ListStepRange.Count)
                            {
                                if (menuItem != null)
                                {
                                    menuItem.ToolTip = Resource.rangeDiff;
                                }
                                return false;
                            }
                            for (int index = 0; index < listStepRange.Count; index++)
                            {
                                // Unlike the current-range test, step ranges are compared with
                                // exact float inequality.
                                if (listStepRange[index] != chl.ListStepRange[index])
                                {
                                    if (menuItem != null)
                                    {
                                        menuItem.ToolTip = Resource.rangeDiff;
                                    }
                                    return false;
                                }
                            }
                        }
                        // The language permission is checked per channel, so a single channel
                        // outside the user's language rights disables the whole action.
                        if (!IsLanguageValid(client, chl, sysConfig.Language))
                        {
                            if (menuItem != null)
                            {
                                menuItem.ToolTip = Resource.noLanguagePopedom;
                            }
                            return false;
                        }
                    }
                    // Clearing the tooltip on success keeps a reason from an earlier opening of
                    // the same item from remaining visible.
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = string.Empty;
                    }
                    return true;
                }
                else
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.selectChlCountErr;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The exception text becomes the tooltip so the menu shows why it is disabled, and
                // the full exception is written to the error log.
                if (menuItem != null)
                {
                    menuItem.ToolTip = ex.Message;
                }
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 一键自由并联菜单
        /// </summary>
        /// <param name="client"></param>
        /// <param name="menuItem"></param>
        /// <param name="currNode"></param>
        /// <returns></returns>
        private static bool OnMenuOneKeyFreeParalOpening(SysConfigParam sysConfig, IClient client, ChlRightMenuItem menuItem, DeviceTreeNode currNode)
        {
            // This has the same client, capability and node gates as one-key parallel, but it has
            // no even-count rule. Apart from the lock and BTSVD scan, the state checks are made
            // only on the first channel of the device.
            try
            {
                //远程需要支持一键并联
                if (!(client is Network.Client))
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.disableSvrFunc;
                    }
                    return false;
                }
                if (!(client as Client).AllowParalAlll)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.pleaseUpgradeSvr;
                    }
                    return false;
                }
                //只对通道进行操作，因此必须选中某个设备
                if (currNode == null || currNode.NodeType != DeviceTreeNodeType.Device)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.selectDevInDevList;
                    }
                    return false;
                }

                // As with one-key parallel, the channels come from the selected device node, not
                // from the user's channel selection.
                List<Channel> listChl = client.LookForChls(currNode.DevType, currNode.DevID);
                // Every channel of the device is still screened for BTSVD type and locking before
                // anything else.
                foreach (Channel chl in listChl)
                {
                    if (chl.DevType == DevType.BTSVD)
                    {
                        if (menuItem != null)
                        {
                            menuItem.ToolTip = Resource.btsvUnable;
                        }
                        return false;
                    }
                    if (chl.Locked)
                    {
                        if (menuItem != null)
                        {
                            menuItem.ToolTip = Resource.chlLocked;
                        }
                        return false;
                    }
                }
                // An empty device skips all further checks and gets selectChlNull from the else
                // branch.
                if (listChl.Count > 0)
                {
                    //1.选中的通道必须有权限
                    //2.并联信息必须大于0
                    //3.通道必须在线
                    //4.工作类型必须是Empty
                    if (!Allow(client, type.CHL_3PHASE_PARAL, listChl[0], menuItem))
                    {
                        // Allow has already set its own tooltip, and only the first channel's
                        // permission is evaluated.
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
                    // Only the first channel's online state decides the result. Other channels of
                    // the device are not checked for being online here.
                    if (!listChl[0].IsOnline)
                    {
                        if (menuItem != null)
                        {
                            menuItem.ToolTip = Resource.chlOffline;
                        }
                        return false;
                    }
                    // Unlike one-key parallel, which refuses channels that are already paralleled,
                    // this action requires the first channel to already have at least one parallel
                    // child.
                    if (listChl[0].ParallChls.Count() <= 0)
                    {
                        if (menuItem != null)
                        {
                            menuItem.ToolTip = Resource.chlNoParal;
                        }
                        return false;
                    }
                    if (listChl[0].WorkTypee != WorkType.Empty)
                    {
                        if (menuItem != null)
                        {
                            menuItem.ToolTip = Resource.chlNotFinish;
                        }
                        return false;
                    }
                    // The language permission is checked only for the first channel.
                    if (!IsLanguageValid(client, listChl[0], sysConfig.Language))
                    {
                        if (menuItem != null)
                        {
                            menuItem.ToolTip = Resource.noLanguagePopedom;
                        }
                        return false;
                    }
                    // The success path clears any reason left from an earlier opening.
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = string.Empty;
                    }
                    return true;
                }
                else
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.selectChlNull;
                    }
                    return false;
                }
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

        #region 临时合并


        /// <summary>
        /// 设置临时合并控制
        /// </summary>
        /// <param name="client"></param>
        /// <param name="listChl"></param>
        /// <param name="menuItem"></param>
        /// <param name="currNode"></param>
        /// <returns></returns>
        private static bool OnMenuSetTempBoxOpening(SysConfigParam sysConfig, IClient client, List<Channel> listChl, ChlRightMenuItem menuItem, DeviceTreeNode currNode)
        {
            try
            {
                // A throwaway item is created when the caller passes none, so later tooltip writes
                // need no null check. Tooltips written to it are never seen by the caller, who
                // only gets the boolean.
                if (menuItem == null)
                {
                    menuItem = new ChlRightMenuItem();
                }
                // Client9 connections do not offer temporary box control.
                if (client is Client9)//是否支持9部
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.disableSvrFunc;
                    }
                    return false;
                }
                // In history view, and for a missing or non-device node, the method returns false
                // without touching the tooltip, so whatever text it already had stays.
                if (sysConfig.ViewType == SysConfigParam.View_Type.History)//历史电脑忽略此操作
                {
                    return false;
                }
                if (currNode == null || currNode.NodeType != DeviceTreeNodeType.Device)
                {
                    return false;
                }
                if (currNode.IsVirturlDev)
                {
                    menuItem.ToolTip = Resource.btsvUnable;
                    return false;
                }
                // This relies on the ordering of DevType values. Any device type below BTSZD is
                // asked to update its firmware instead of being evaluated.
                if (currNode.DevType < DevType.BTSZD)
                {
                    menuItem.ToolTip = Resource.pleaseUpdateZwj;
                    return false;
                }
                if (listChl.Count <= 0)
                {
                    menuItem.ToolTip = Resource.selectChlNull;
                    return false;
                }
                // Permission for temporary box control is checked only against the first selected
                // channel.
                if (!Allow(client, type.CHL_TEMP_BOX, listChl[0], menuItem))
                {
                    return false;
                }
                // The device is resolved from the first selected channel, and every TempMap lookup
                // in the loop uses this one device.
                Device dev = client.LookForDev(listChl[0].DevType, listChl[0].DevID);
                if (dev == null)
                {
                    menuItem.ToolTip = Resource.devNull;
                    return false;
                }
                // These four values build the bounding rectangle of the selection in display
                // coordinates: unit IDs give rows and channel IDs give columns. A minChlID of 0
                // marks "not yet set", and the first channel initialises all four bounds.
                int minChlID = 0;
                int minUnitID = 0;
                int maxChlID = 0;
                int maxUnitID = 0;
                foreach (Channel chl in listChl)
                {
                    if (chl.WorkTypee != WorkType.Empty)
                    {
                        menuItem.ToolTip = Resource.chlRunning;
                        return false;
                    }
                    // A channel that already has an entry in the device's temporary map cannot be
                    // merged again.
                    if (dev.TempMap.LookForChl(chl.UnitID, chl.ChlID) != null)
                    {
                        menuItem.ToolTip = Resource.tempBoxSetEixt;
                        return false;
                    }
                    int UnitIDDisplay = 0;
                    int ChlIDDisplay = 0;
                    UnitIDDisplay = chl.UnitIDDisplay;
                    ChlIDDisplay = chl.ChlIDDisplay;
                    if (minChlID == 0)
                    {
                        minChlID = ChlIDDisplay;
                        minUnitID = UnitIDDisplay;
                        maxChlID = ChlIDDisplay;
                        maxUnitID = UnitIDDisplay;
                    }
                    else
                    {
                        if (UnitIDDisplay > maxUnitID)
                        {
                            maxUnitID = UnitIDDisplay;
                        }
                        if (ChlIDDisplay > maxChlID)
                        {
                            maxChlID = ChlIDDisplay;
                        }
                        if (UnitIDDisplay < minUnitID)
                        {
                            minUnitID = UnitIDDisplay;
                        }
                        if (ChlIDDisplay < minChlID)
                        {
                            minChlID = ChlIDDisplay;
                        }
                    }
                    // Parallel children widen the rectangle too, so the later continuity test
                    // covers every channel of a paralleled group, not only its main channel.
                    foreach (Channel item in chl.ParallChls)
                    {
                        // Each parallel child is read through ChlBase for its display IDs.
                        ChlBase chlBase = item as ChlBase;
                        UnitIDDisplay = chlBase.UnitIDDisplay;
                        ChlIDDisplay = chlBase.ChlIDDisplay;
                        if (UnitIDDisplay > maxUnitID)
                        {
                            maxUnitID = UnitIDDisplay;
                        }
                        if (ChlIDDisplay > maxChlID)
                        {
                            maxChlID = ChlIDDisplay;
                        }
                        if (UnitIDDisplay < minUnitID)
                        {
                            minUnitID = UnitIDDisplay;
                        }
                        if (ChlIDDisplay < minChlID)
                        {
                            minChlID = ChlIDDisplay;
                        }
                    }
                    // The language permission is checked for each selected channel inside the same
                    // loop as the bounds.
                    if (!IsLanguageValid(client, chl, sysConfig.Language))
                    {
                        menuItem.ToolTip = Resource.noLanguagePopedom;
                        return false;
                    }
                }
                // Both bounds are inclusive. For example, units 1 to 2 and channels 3 to 5 give
                // rowCount 2 and colCount 3, so the matrix has 6 cells.
                int rowCount = maxUnitID - minUnitID + 1;
                int colCount = maxChlID - minChlID + 1; ;
                // The new byte matrix starts with every cell 0. Each selected channel and each
                // parallel child sets its own cell to 1.
                byte[,] matrixBitch = new byte[rowCount, colCount];
                //判断是否连续
                foreach (Channel chl in listChl)
                {
                    int UnitIDDisplay = 0;
                    int ChlIDDisplay = 0;
                    UnitIDDisplay = chl.UnitIDDisplay;
                    ChlIDDisplay = chl.ChlIDDisplay;


                    // Positions are offsets from the minimums. For example, unit 2, channel 4 with
                    // minUnitID 1 and minChlID 3 marks cell [1, 1].
                    int cRow = UnitIDDisplay - minUnitID;
                    int cCol = ChlIDDisplay - minChlID;
                    matrixBitch[cRow, cCol] = 1;
                    foreach (Channel item in chl.ParallChls)
                    {
                        ChlBase chlBase = item as ChlBase;
                        UnitIDDisplay = chlBase.UnitIDDisplay;
                        ChlIDDisplay = chlBase.ChlIDDisplay;


                        int childRow = UnitIDDisplay - minUnitID;
                        int childCol = ChlIDDisplay - minChlID;
                        matrixBitch[childRow, childCol] = 1;
                    }
                }
                // The selection must fill its bounding rectangle completely. For example, choosing
                // unit 1 channels 3 to 5 and unit 2 channels 3 to 4 leaves cell [1, 2] at 0, and
                // the NotContinueTempBox tooltip is shown.
                bool isContinue = true;
                for (int i = 0; i < rowCount; i++)
                {
                    for (int j = 0; j < colCount; j++)
                    {
                        if (matrixBitch[i, j] == 0)
                        {
                            isContinue = false;
                            // The inner break only leaves the column loop. The check after it
                            // stops the row loop as soon as one empty cell is found.
                            break;
                        }
                    }
                    if (!isContinue)
                    {
                        break;
                    }
                }
                if (!isContinue)
                {
                    menuItem.ToolTip = Resource.NotContinueTempBox;
                    return false;
                }
                menuItem.ToolTip = string.Empty;
                return true;
            }
            catch (Exception ex)
            {
                // menuItem was replaced by a new item at the start of the try when it was null, so
                // the catch writes to that substitute in that case.
                menuItem.ToolTip = ex.Message;
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }


        /// <summary>
        /// 取消临时合并控制
        /// </summary>
        /// <param name="client"></param>
        /// <param name="listChl"></param>
        /// <param name="menuItem"></param>
        /// <param name="currNode"></param>
        /// <returns></returns>
        private static bool OnMenuFreeTempBoxOpening(SysConfigParam sysConfig, IClient client, List<Channel> listChl, ChlRightMenuItem menuItem, DeviceTreeNode currNode)
        {
            try
            {
                // As when setting a box, a substitute item absorbs the tooltip writes when the
                // caller passes none.
                if (menuItem == null)
                {
                    menuItem = new ChlRightMenuItem();
                }
                if (client is Client9)//是否支持9部
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.disableSvrFunc;
                    }
                    return false;
                }
                if (sysConfig.ViewType == SysConfigParam.View_Type.History)//历史电脑忽略此操作
                {
                    // History view and a missing or non-device node return false without changing
                    // the tooltip.
                    return false;
                }
                if (currNode == null || currNode.NodeType != DeviceTreeNodeType.Device)
                {
                    return false;
                }
                if (currNode.IsVirturlDev)
                {
                    menuItem.ToolTip = Resource.btsvUnable;
                    return false;
                }
                if (currNode.DevType < DevType.BTSZD)
                {
                    menuItem.ToolTip = Resource.pleaseUpdateZwj;
                    return false;
                }
                if (listChl.Count <= 0)
                {
                    menuItem.ToolTip = Resource.selectChlNull;
                    return false;
                }
                // Besides the virtual-node check, the first selected channel's own type is tested
                // for BTSVD.
                if (listChl[0].DevType == DevType.BTSVD)
                {
                    menuItem.ToolTip = Resource.btsvUnable;
                    return false;
                }
                if (!Allow(client, type.CHL_TEMP_BOX, listChl[0], menuItem))
                {
                    return false;
                }
                // TempMap lookups for every selected channel use the device of the first selected
                // channel.
                Device dev = client.LookForDev(listChl[0].DevType, listChl[0].DevID);
                if (dev == null)
                {
                    menuItem.ToolTip = Resource.devNull;
                    return false;
                }
                // This starts true and becomes false once any selected channel is found in the
                // temporary map. A value still true after the loop therefore means no selected
                // channel belongs to a temporary box, and noTempBox is reported.
                bool bHasTempBox = true;
                foreach (Channel chl in listChl)
                {
                    if (chl.WorkTypee != WorkType.Empty)
                    {
                        menuItem.ToolTip = Resource.chlRunning;
                        return false;
                    }
                    //判断本顺序模块是否有合并解合并冲突
                    List<TempBoxMapItem> tempBoxItems = dev.TempMap.LookForTempBox(chl.UnitID, chl.ChlID);
                    // Every channel that shares a box with the selected one must also be idle. A
                    // null list means the channel has no box entries, and the member scan is
                    // skipped.
                    if (tempBoxItems != null)
                    {
                        foreach (TempBoxMapItem item in tempBoxItems)
                        {
                            // Box members that the client cannot resolve (a null channel) are
                            // skipped rather than refused.
                            Channel chlTemp = client.LookForChl(dev.DevType, dev.DevID, item.UnitID, item.ChlID);
                            if (chlTemp != null && chlTemp.WorkTypee != WorkType.Empty)
                            {
                                menuItem.ToolTip = Resource.chlRunning;
                                return false;
                            }
                        }
                    }
                    // The language check runs for each selected channel, after that channel's
                    // running-state checks.
                    if (!IsLanguageValid(client, chl, sysConfig.Language))
                    {
                        menuItem.ToolTip = Resource.noLanguagePopedom;
                        return false;
                    }
                    if (dev.TempMap.LookForChl(chl.UnitID, chl.ChlID) != null)
                    {
                        bHasTempBox = false;
                    }
                }
                // Only one selected channel needs to be in a box for unmerging to be allowed.
                // Channels outside any box do not block it.
                if (bHasTempBox)
                {
                    menuItem.ToolTip = Resource.noTempBox;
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
        #endregion

        #region 通道工作

        /// <summary>
        /// 通道继续工作
        /// </summary>
        /// <param name="currChl"></param>
        /// <param name="menuItem"></param>
        /// <returns></returns>
        private static bool OnMenuContinueOpening(SysConfigParam sysConfig, IClient client, Channel currChl, List<Channel> listChl, ChlRightMenuItem menuItem = null)
        {
            try
            {
                // A substitute item lets the tooltip writes below skip null checks. Its text is
                // discarded when the caller passed none.
                if (menuItem == null)
                {
                    menuItem = new ChlRightMenuItem();
                }

                // Permission is checked for the clicked channel, but the lock check that follows
                // covers every selected channel.
                if (!Allow(client, type.CHL_CONTINUE, currChl, menuItem))
                {
                    return false;
                }
                foreach (Channel chl in listChl)
                {
                    if (chl.Locked)
                    {
                        menuItem.ToolTip = Resource.chlLocked;
                        return false;
                    }
                }
                // IsChlEnable sets its own tooltip when it refuses.
                if (!IsChlEnable(currChl, menuItem))
                {
                    return false;
                }
                // The choice between the two continue rule sets depends on the client type, not on
                // the channel's device type.
                if (client is Client9)
                {
                    if (!WorkType.AllowContinue9s(currChl.WorkTypee))
                    {
                        if (menuItem != null)
                        {
                            menuItem.ToolTip = Resource.workTypeCanNotContinue;
                        }
                        return false;
                    }
                }
                else
                {
                    if (!WorkType.AllowContinue(currChl.WorkTypee))
                    {
                        if (menuItem != null)
                        {
                            menuItem.ToolTip = Resource.workTypeCanNotContinue;
                        }
                        return false;
                    }
                }
                if (currChl.ForbidResume)
                {
                    menuItem.ToolTip = Resource.ForbidResume;
                    return false;
                }
                if (!IsLanguageValid(client, currChl, sysConfig.Language))
                {
                    menuItem.ToolTip = Resource.noLanguagePopedom;
                    return false;
                }
                // For devices that are not 9S, the range recorded for the last test in the
                // database must match the channel's current range. Both values are first passed
                // through Unit.GetCurrRange and then compared with BTS.EqualValue. A stored range
                // of zero skips the comparison.
                if (!DevType.Is9S(currChl.DevType))//判断档位是否相同
                {
                    //获取数据库中上一次的档位，因为数据库中是以用户输入的Unit为档位标准，因此不需要区分IECC
                    float currRange = Common.MySql.GetCurrTestRange(currChl);
                    if (!BTS.IsZero(currRange))
                    {
                        if (!BTS.EqualValue(Unit.GetCurrRange(currChl.ChgCurrRange), Unit.GetCurrRange(currRange)))
                        {
                            if (menuItem != null)
                            {
                                menuItem.ToolTip = Resource.ContinueRangeDiff;
                            }
                            return false;
                        }
                    }
                }
                #region 用户禁止负极性恢复

                // This test applies only when the ContinueCompensate entry is among the right-menu
                // items configured for display.
                if (sysConfig.sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.ContinueCompensate))
                {
                    uint nPrtCode = currChl.PrtCode;
                    // The ContainsKey guard keeps the indexer from throwing for a protection code
                    // that has no log entry. Continue is refused only when the logged reason for
                    // this code is NegativePrtRecover.
                    if (DevLog.GetInstance().DicLogs.ContainsKey(nPrtCode) && DevLog.GetInstance().DicLogs[nPrtCode].PrtReasonn == DevLogItem.PrtReason.NegativePrtRecover)
                    {
                        menuItem.ToolTip = Resource.NegativeProtection;
                        return false;
                    }
                }
                #endregion

                // During the protection judge and anneal test states, the combination of PrtCode
                // 59 and BTS.IsRegditCAPI is refused with prtCodeCanNotContinue.
                if (currChl.WorkTypee == WorkType.PrtJudgeTest || currChl.WorkTypee == WorkType.PrtAnnealTest)
                {
                    if (currChl.PrtCode == 59 && BTS.IsRegditCAPI)
                    {
                        if (menuItem != null)
                        {
                            menuItem.ToolTip = Resource.prtCodeCanNotContinue;
                        }
                        return false;
                    }
                }


                // All gates passed, so any earlier reason is cleared.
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
        /// 历史继续
        /// </summary>
        /// <param name="currChl"></param>
        /// <param name="menuItem"></param>
        /// <returns></returns>
        private static bool OnMenuHisContinueOpening(SysConfigParam sysConfig, IClient client, Channel currChl, List<Channel> listChl, ChlRightMenuItem menuItem = null)
        {

            try
            {
                // A substitute item lets the tooltip writes below skip null checks.
                if (menuItem == null)
                {
                    menuItem = new ChlRightMenuItem();
                }

                if (client is Client9)//不支持9部
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.disableSvrFunc;
                    }
                    return false;
                }
                // Permission is evaluated for currChl before the null test on currChl below.
                if (!Allow(client, type.CHL_HISCONTINUE, currChl, menuItem))
                {
                    return false;
                }
                if (currChl == null)
                {
                    menuItem.ToolTip = Resource.selectChlNull;
                    return false;
                }
                // At most one channel may be selected. An empty selection is not refused here,
                // because only currChl is evaluated.
                if (listChl.Count > 1)
                {
                    menuItem.ToolTip = Resource.selectChlCountErr;
                    return false;
                }

                if (!IsChlEnable(currChl, menuItem))
                {
                    return false;
                }

                // Device types ordered below BTS9000 are asked to update their firmware.
                if (currChl.DevType < DevType.BTS9000)
                {
                    menuItem.ToolTip = Resource.pleaseUpdateZwj;
                    return false;
                }

                // History continue uses its own work-type rule, AllowHisContinue, and does not
                // branch on client or device type.
                if (!WorkType.AllowHisContinue(currChl.WorkTypee))
                {
                    menuItem.ToolTip = Resource.workTypeCanNotContinue;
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
            catch (Exception ex)
            {
                menuItem.ToolTip = ex.Message;
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 批量继续
        /// 只允许本地客户端控制
        /// </summary>
        /// <param name="currChl"></param>
        /// <param name="menuItem"></param>
        /// <returns></returns>
        internal static bool OnMenuHisContinueMultOpening(SysConfigParam sysConfig, IClient client, Channel currChl, List<Channel> listChl, ChlRightMenuItem menuItem = null)
        {

            try
            {
                // This method is internal and does not replace a null menuItem, so each tooltip
                // write keeps its own null check.
                if (client is Client9)//不支持9部
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.disableSvrFunc;
                    }
                    return false;
                }
                //非本地不提供
                if (client.SvrIP != "127.0.0.1")
                {
                    // The server address is compared with the literal loopback string, so a local
                    // server reached through any other address string is refused.
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.localModeOnly;
                    }
                    return false;
                }
                if (!Allow(client, type.CHL_HISCONTINUE, currChl, menuItem))
                {
                    return false;
                }
                // An empty selection gets select0Chl. Beyond this count test, the remaining gates
                // look only at currChl.
                if (listChl.Count <= 0)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.select0Chl;
                    }
                    return false;
                }
                // There are no lock, work-type or language checks in this method, only enablement
                // and device type on currChl.
                if (!IsChlEnable(currChl, menuItem))
                {
                    return false;
                }
                // The same BTS9000 ordering rule as single history continue applies.
                if (currChl.DevType < DevType.BTS9000)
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


        /// <summary>
        /// 通道特性跳转
        /// </summary>
        /// <param name="currChl"></param>
        /// <param name="menuItem"></param>
        /// <returns></returns>
        private static bool OnMenuJumpOpening(SysConfigParam sysConfig, IClient client, Channel currChl, List<Channel> listChl, ChlRightMenuItem menuItem = null)
        {
            try
            {
                // A substitute item lets the tooltip writes below skip null checks.
                if (menuItem == null)
                {
                    menuItem = new ChlRightMenuItem();
                }

                // Permission is checked for the clicked channel, and the lock scan that follows
                // covers every selected channel.
                if (!Allow(client, type.CHL_JUMP, currChl, menuItem))
                {
                    return false;
                }
                foreach (Channel chl in listChl)
                {
                    if (chl.Locked)
                    {
                        menuItem.ToolTip = Resource.chlLocked;
                        return false;
                    }
                }
                if (!IsChlEnable(currChl, menuItem))
                {
                    return false;
                }
                // Unlike continue, the choice between jump rule sets depends on the channel's
                // device type, not on the client type.
                if (DevType.Is9S(currChl.DevType))
                {
                    if (!WorkType.AllowJump9(currChl.WorkTypee))
                    {
                        if (menuItem != null)
                        {
                            menuItem.ToolTip = Resource.workTypeCanNotJump;
                        }
                        return false;
                    }
                }
                else
                {
                    if (!WorkType.AllowJump(currChl.WorkTypee))
                    {
                        if (menuItem != null)
                        {
                            menuItem.ToolTip = Resource.workTypeCanNotJump;
                        }
                        return false;
                    }
                }
                // The language permission is checked last, for the clicked channel only.
                if (!IsLanguageValid(client, currChl, sysConfig.Language))
                {
                    menuItem.ToolTip = Resource.noLanguagePopedom;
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
        /// 跳转到下一项
        /// </summary>
        /// <param name="currChl"></param>
        /// <param name="menuItem"></param>
        /// <returns></returns>
        private static bool OnMenuJumpNextOpening(SysConfigParam sysConfig, IClient client, Channel currChl, List<Channel> listChl, ChlRightMenuItem menuItem = null)
        {
            try
            {
                if (menuItem == null)
                {
                    menuItem = new ChlRightMenuItem();
                }

                // Jump-to-next is refused for every Client9 connection, so below it the 9S jump
                // rule set is never consulted.
                if (client is Client9)//不支持9部
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.disableSvrFunc;
                    }
                    return false;
                }
                if (!Allow(client, type.CHL_JUMP, currChl, menuItem))
                {
                    return false;
                }
                foreach (Channel chl in listChl)
                {
                    if (chl.Locked)
                    {
                        menuItem.ToolTip = Resource.chlLocked;
                        return false;
                    }
                }
                if (!IsChlEnable(currChl, menuItem))
                {
                    return false;
                }

                // The work-type test always uses AllowJump, with no device-type branch.
                if (!WorkType.AllowJump(currChl.WorkTypee))
                {
                    menuItem.ToolTip = Resource.workTypeCanNotJump;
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
            catch (Exception ex)
            {
                menuItem.ToolTip = ex.Message;
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 移动通道
        /// </summary>
        /// <param name="currChl"></param>
        /// <param name="menuItem"></param>
        /// <returns></returns>
        private static bool OnMenuMoveOpening(SysConfigParam sysConfig, IClient client, Channel currChl, List<Channel> listChl, ChlRightMenuItem menuItem = null)
        {
            try
            {
                if (menuItem == null)
                {
                    menuItem = new ChlRightMenuItem();
                }

                // The empty check comes first so that listChl[0] exists when it is passed to
                // Allow.
                if (listChl.Count <= 0)
                {
                    menuItem.ToolTip = Resource.selectChlNull;
                    return false;
                }
                if (!Allow(client, type.CHL_MOVE, listChl[0], menuItem))
                {
                    return false;
                }
                // Lock and language are checked for every selected channel before the count is
                // checked. A selection of three that contains a locked channel therefore reports
                // chlLocked, not the count error.
                foreach (Channel chl in listChl)
                {
                    if (chl.Locked)
                    {
                        menuItem.ToolTip = Resource.chlLocked;
                        return false;
                    }
                    if (!IsLanguageValid(client, chl, sysConfig.Language))
                    {
                        menuItem.ToolTip = Resource.noLanguagePopedom;
                        return false;
                    }
                }
                // A move always involves exactly two channels. Every later check indexes positions
                // 0 and 1 directly.
                if (listChl.Count != 2)
                {
                    menuItem.ToolTip = Resource.selectChlCountErr;
                    return false;
                }
                if (!(listChl[0].IsOnline && listChl[1].IsOnline))
                {
                    menuItem.ToolTip = Resource.chlOffline;
                    return false;
                }
                // The auxiliary channels of both selected channels must also be online.
                if (!(listChl[0].IsAuxOnline && listChl[1].IsAuxOnline))
                {
                    menuItem.ToolTip = Resource.auxChlOffline;
                    return false;
                }
                if (listChl[0].DevType != listChl[1].DevType)
                {
                    menuItem.ToolTip = Resource.devTypeNoSame;
                    return false;
                }

                if (listChl[0].DevID != listChl[1].DevID)//增加判断是否同一装置
                {
                    menuItem.ToolTip = Resource.canNotMoveDiffDev;
                    return false;
                }

                // Current ranges are compared with exact float inequality here, not with
                // BTS.EqualValue as in one-key parallel.
                if (listChl[0].ChgCurrRange != listChl[1].ChgCurrRange)//增加判断电流范围
                {
                    menuItem.ToolTip = Resource.rangeDiff;
                    return false;
                }
                // A channel that is a parallel main (it has children) or a parallel child (it has
                // a main) cannot take part in a move.
                if (listChl[0].ParallChls.Count > 0 || listChl[0].ParallMainChl != null || listChl[1].ParallChls.Count > 0
                    || listChl[1].ParallMainChl != null)//增加判断并联
                {
                    menuItem.ToolTip = Resource.disableMoveParal;
                    return false;
                }

                // A channel that is calibrating blocks the move.
                if (listChl[0].IsCaling || listChl[1].IsCaling)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTip = Resource.caliing;
                    }
                    return false;
                }
                // For Client, either direction is accepted. List order is tried first, then
                // reversed. For example, with list[0] idle and list[1] running, the first test
                // fails and the second passes if the running state allows moving out and the idle
                // state allows moving in.
                if (client is Client)
                {
                    if (WorkType.AllowMoveFrom(listChl[0].WorkTypee) && WorkType.AllowMoveTo(listChl[1].WorkTypee))
                    {
                        if (menuItem != null)
                        {
                            menuItem.ToolTip = string.Empty;
                        }
                        return true;
                    }
                    else if (WorkType.AllowMoveFrom(listChl[1].WorkTypee) && WorkType.AllowMoveTo(listChl[0].WorkTypee))
                    {
                        if (menuItem != null)
                        {
                            menuItem.ToolTip = string.Empty;
                        }
                        return true;
                    }
                    else
                    {
                        if (menuItem != null)
                        {
                            menuItem.ToolTip = Resource.workTypeCanNotMove;
                        }
                        return false;
                    }
                }
                else if (client is Client9)
                {
                    // For Client9 the direction is fixed: the clicked channel is the source, and
                    // the destination is the first selected channel that is not the clicked one.
                    Channel chlSrc = currChl;
                    Channel chlDst = listChl.Where(ch => ch != currChl).FirstOrDefault();
                    // A null destination means every entry in the selection is the clicked channel
                    // itself, which is reported as a wrong selection count.
                    if (chlDst == null)
                    {
                        if (menuItem != null)
                        {
                            menuItem.ToolTip = Resource.selectChlCountErr;
                        }
                        return false;
                    }
                    if (WorkType.AllowMoveFrom9s(chlSrc.WorkTypee) && WorkType.AllowMoveTo9s(chlDst.WorkTypee))
                    {
                        if (menuItem != null)
                        {
                            menuItem.ToolTip = string.Empty;
                        }
                        return true;
                    }
                    else
                    {
                        if (menuItem != null)
                        {
                            menuItem.ToolTip = Resource.workTypeCanNotMove;
                        }
                        return false;
                    }
                }
                else//其他按照保护机操作
                {
                    // Any other client type is refused with the work-type message.
                    menuItem.ToolTip = Resource.workTypeCanNotMove;
                    return false;
                }
            }
            catch (Exception ex)
            {
                // menuItem is never null here because the substitute was created at the start of
                // the try, so the exception message is written without a guard.
                menuItem.ToolTip = ex.Message;
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }

        #endregion
    }
}
