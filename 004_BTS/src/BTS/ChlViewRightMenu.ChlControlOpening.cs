/*
 * These static checks decide whether each channel or device context-menu command may be enabled.
 * Each one takes the system settings, the client, the selected channel or channels (or a device
 * node) and an optional menu item. It runs a fixed chain of tests and returns false at the first
 * one that fails, putting that test's reason into the item's tooltip. If every test passes, the
 * tooltip is emptied and true is returned. Every method calls Allow for the user's right, and most
 * also call IsLanguageValid. Any exception is caught, logged and treated as a refusal, with its
 * message as the tooltip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common;
using System.IO.Ports;
using AutoLine;
using AutoLineProject;
using Common.Resource;
using Network;
using ZwjList;
using BTSDALib;

namespace BTS
{
    partial class ChlViewRightMenu
    {
        /// <summary>
        /// Decides whether continuing a run from history may be offered for a single channel. Each
        /// check sets the tooltip to its own refusal reason, and the first failing check wins, so
        /// the order of checks decides which reason the user sees.
        /// </summary>
        internal static bool OnMenuHisContinueOpening(SysConfigParam sysConfig, Client client, Channel currChl, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            // All of the checks sit inside the try, down to the final tooltip write. An exception
            // thrown by any property, helper or collection access here becomes a false result
            // instead of propagating to the caller.
            try
            {
                // Allow runs before the null check, so it can be called with a null channel.
                if (false == Allow(client, UserManager.type.HisContinue, currChl))
                {
                    // The menu item is optional, and every tooltip write is guarded. The same
                    // chain can therefore be run with no item at all, to get only the yes-or-no
                    // answer.
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.noPopedom;
                    }
                    return false;
                }
                if (null == currChl)
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.selectChlNull;
                    }
                    return false;
                }
                // Only a selection of more than one channel is refused here. An empty list passes,
                // and then currChl decides the result.
                if (listChl.Count > 1)
                {
                    // If listChl itself is null, reading Count throws. The catch at the end then
                    // turns that into a false result, with the exception message as the tooltip.
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.selectChlCountErr;
                    }
                    return false;
                }
                // Lock is tested before online state, so a channel that is both locked and offline
                // reports chlLocked, not chlOffline.
                if (currChl.Locked)
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.chlLocked;
                    }
                    return false;
                }
                // The main link is tested before the auxiliary link. A channel with both links
                // down therefore reports chlOffline, and auxChlOffline appears only when the main
                // link is up.
                if (!currChl.IsOnline)
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.chlOffline;
                    }
                    return false;
                }
                if (!currChl.IsAuxOnline)
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.auxChlOffline;
                    }
                    return false;
                }
                // This relies on the numeric order of devType: any type below ZWJ_S10 counts as
                // too old to continue from history.
                if(currChl.DevType<(DevType.type)Common.Device.devType.ZWJ_S10)
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.pleaseUpdateZwj;
                    }
                    return false;
                }
                // Work type is judged after the device-type test. An older device therefore shows
                // pleaseUpdateZwj even when its work type would also refuse a history continue.
                if (!WorkType.AllowHisContinue(currChl.WorkTypee))
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.workTypeCanNotContinue;
                    }
                    return false;
                }
                // Language is the last gate in this handler. It is evaluated only after every
                // channel-state test has passed, so a language refusal means the channel was
                // otherwise ready.
                if (false == IsLanguageValid(client, currChl, sysConfig.Language))
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.noLanguagePopedom;
                    }
                    return false;
                }
                // The tooltip is cleared on success so a reason left from an earlier opening does
                // not stay on an enabled item.
                if (null != menuItem)
                {
                    // Writing an empty string, rather than leaving the tooltip alone, is what
                    // removes a refusal reason left on the same item by an earlier call.
                    menuItem.ToolTipText = string.Empty;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception leaves the item disabled, and the raw exception message is shown
                // as its tooltip.
                if (null != menuItem)
                {
                    menuItem.ToolTipText = ex.Message;
                }
                // ex.ToString() includes the exception type and stack trace, so the error log
                // receives more detail than the short message placed in the tooltip.
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// Resuming after negative-pressure protection. The lock check covers every selected
        /// channel and runs before the null check on currChl, so a locked channel anywhere in the
        /// selection disables the item, even when currChl is null.
        /// </summary>
        internal static bool OnMenuNegativePressureContinueOpening(SysConfigParam sysConfig, Client client, Channel currChl, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            // The order here differs from the history-continue check: the selection is scanned for
            // locks, then currChl is tested for null, then work type is tested before online
            // state.
            try
            {
                //检查是否有权限
                if (false == Allow(client, UserManager.type.NegativePressureContinue, currChl))
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.noPopedom;
                    }
                    return false;
                }
                // With an empty listChl this loop does nothing, and the decision falls entirely to
                // currChl and the tests after it.
                foreach (Channel item in listChl)
                {
                    //如果某一个通道被锁（说明是离线锁定/休眠）
                     if (item.Locked)
                    {
                        if (null != menuItem)
                        {
                            menuItem.ToolTipText = Resource.chlLocked;
                        }
                        return false;
                    }
                }

                //当前通道选择为空
                if (null == currChl)
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.selectChlNull;
                    }
                    return false;
                }
                //如果不是等待恢复负压状态
                if (!WorkType.AllowContinue(currChl.WorkTypee))
                {
                    // Reached when AllowContinue rejects the current work type. Work type is
                    // tested before online state here, so an offline channel in a wrong state
                    // reports workTypeCanNotContinue, not chlOffline.
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.workTypeCanNotContinue;
                    }
                    return false;
                }

                //如果当前通道为非联机状态
                if (!currChl.IsOnline)
                {
                    // Only the main link is tested for this command. The auxiliary link state
                    // plays no part in resuming after negative-pressure protection.
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.chlOffline;
                    }
                    return false;
                }

                //如果当前没有负压保护
                uint prtCode = currChl.PrtCode;
                // Only a protection code found in DevLog whose reason is something other than
                // CHL_NPC blocks the resume. A code missing from DicLogs passes this check, so an
                // unknown code does not by itself hide the item.
                if (DevLog.GetInstance().DicLogs.ContainsKey(prtCode) && DevLog.GetInstance().DicLogs[prtCode].PrtReasonn != DevLogItem.PrtReason.CHL_NPC)
                {
                    // Reached when the code is known and its reason is not CHL_NPC. The &&
                    // short-circuits, so the DicLogs indexer runs only for a key that exists and
                    // cannot throw KeyNotFoundException.
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.NoNegativeProtection;
                    }
                    return false;
                }
                //如果没有hold
                if (autoLine != null && (false == autoLine.CheckFixesIsRunning(listChl)))
                {
                    // The tooltip is built even when menuItem is null, because the fixture status
                    // text is formatted into the message before the null check.
                    string strToolTip = string.Format(Resource1.FixNotInStatusCannotContinue, FixtureStatus.Text(FixtureStatus.Progress.SMOGSENSOR_SAFETYPROTECTION));
                    // Reached only when the class-level autoLine is not null and
                    // CheckFixesIsRunning returns false for the selection. When autoLine is null,
                    // the fixture test is skipped entirely. The message is formatted with the
                    // status text for SMOGSENSOR_SAFETYPROTECTION.
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = strToolTip;
                    }
                    return false;
                }
                // Language comes last here too, after both the protection-code test and the
                // fixture test.
                if (false == IsLanguageValid(client, currChl, sysConfig.Language))
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.noLanguagePopedom;
                    }
                    return false;
                }
                if (null != menuItem)
                {
                    menuItem.ToolTipText = string.Empty;
                }
                return true;
            }
            catch (Exception ex)
            {
                // As in the other handlers, the exception text replaces any reason and the method
                // reports false.
                if (null != menuItem)
                {
                    menuItem.ToolTipText = ex.Message;
                }
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// Jump and jump-to-next apply identical checks and the same Jump right. A change to one
        /// probably belongs in the other as well.
        /// </summary>
        internal static bool OnMenuJumpOpening(SysConfigParam sysConfig, Client client, Channel currChl, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            // Order: right, lock across the whole selection, null current channel, main link,
            // auxiliary link, work type, language.
            try
            {
                if (false == Allow(client, UserManager.type.Jump, currChl))
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.noPopedom;
                    }
                    return false;
                }
                // A single locked channel anywhere in the selection disables jumping, even though
                // only currChl is checked for online state and work type after this.
                foreach (Channel item in listChl)
                {
                    if (item.Locked)
                    {
                        if (null != menuItem)
                        {
                            menuItem.ToolTipText = Resource.chlLocked;
                        }
                        return false;
                    }
                }

                // The lock loop runs before this test. With currChl null and a locked channel in
                // listChl, the tooltip reads chlLocked rather than selectChlNull.
                if (null == currChl)
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.selectChlNull;
                    }
                    return false;
                }
                // Only the current channel's links are tested. Other selected channels may be
                // offline without affecting the result, as long as none of them is locked.
                if (!currChl.IsOnline)
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.chlOffline;
                    }
                    return false;
                }
                // IsAuxOnline is tested only after IsOnline has passed, so a channel with both
                // links down reports chlOffline.
                if (!currChl.IsAuxOnline)
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.auxChlOffline;
                    }
                    return false;
                }
                if (false == WorkType.AllowJump(currChl.WorkTypee))
                {
                    // Reached for any work type that AllowJump rejects. The decision comes from
                    // that helper alone, with no further condition on the channel.
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.workTypeCanNotJump;
                    }
                    return false;
                }
                // The language test needs a channel, which is guaranteed non-null here by the
                // earlier return.
                if (false == IsLanguageValid(client, currChl, sysConfig.Language))
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.noLanguagePopedom;
                    }
                    return false;
                }
                if (null != menuItem)
                {
                    menuItem.ToolTipText = string.Empty;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any failure while testing, such as a null listChl in the lock loop, ends here
                // with the exception message shown.
                if (null != menuItem)
                {
                    menuItem.ToolTipText = ex.Message;
                }
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// Same rules as OnMenuJumpOpening, under the same Jump right.
        /// </summary>
        internal static bool OnMenuJumpNextOpening(SysConfigParam sysConfig, Client client, Channel currChl, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            // Every check and tooltip below matches OnMenuJumpOpening, in the same order, with the
            // same right and the same AllowJump rule.
            try
            {
                if (false == Allow(client, UserManager.type.Jump, currChl))
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.noPopedom;
                    }
                    return false;
                }
                // As in jump, a locked channel anywhere in the selection disables jump-to-next
                // before currChl is examined.
                foreach (Channel item in listChl)
                {
                    if (item.Locked)
                    {
                        if (null != menuItem)
                        {
                            menuItem.ToolTipText = Resource.chlLocked;
                        }
                        return false;
                    }
                }

                // currChl may be a channel the lock loop never saw, so its own Locked flag is not
                // tested separately here.
                if (null == currChl)
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.selectChlNull;
                    }
                    return false;
                }
                if (!currChl.IsOnline)
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.chlOffline;
                    }
                    return false;
                }
                if (!currChl.IsAuxOnline)
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.auxChlOffline;
                    }
                    return false;
                }
                // Because both jump commands use AllowJump, a work type that permits one always
                // permits the other.
                if (false == WorkType.AllowJump(currChl.WorkTypee))
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.workTypeCanNotJump;
                    }
                    return false;
                }
                if (false == IsLanguageValid(client, currChl, sysConfig.Language))
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.noLanguagePopedom;
                    }
                    return false;
                }
                if (null != menuItem)
                {
                    menuItem.ToolTipText = string.Empty;
                }
                return true;
            }
            catch (Exception ex)
            {
                // The error handling is the same as in the other handlers: tooltip set to the
                // message, error logged, false returned.
                if (null != menuItem)
                {
                    menuItem.ToolTipText = ex.Message;
                }
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// Moving data needs exactly two channels. Either one may be the source, since both
        /// directions are tried at the end.
        /// </summary>
        internal static bool OnMenuMoveOpening(SysConfigParam sysConfig, Client client, List<Channel> listChl
            , NodeEx currNode, ToolStripMenuItem menuItem = null)
        {
            // The tests run in this order: empty selection, right, per-channel lock and language,
            // count, links, device type, device ID, current range, parallel roles, and finally the
            // move direction.
            try
            {
                // This empty check must stay first, because Allow and every later step read
                // listChl[0] and listChl[1].
                if (listChl.Count <= 0)
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.selectChlNull;
                    }
                    return false;
                }
                // Allow is given only listChl[0]. The right is therefore judged on the first
                // selected channel, whichever of the two ends up as the source.
                if (false == Allow(client, UserManager.type.Move, listChl[0]))
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.noPopedom;
                    }
                    return false;
                }
                // Lock and language are checked for every selected channel before the count check.
                // With three channels selected and one of them locked, the tooltip says locked,
                // not wrong count.
                foreach (Channel item in listChl)
                {
                    // Within the loop, lock is tested before language for each channel. An earlier
                    // channel's problem is reported before a later one's, since the loop returns
                    // at the first failure.
                    if (item.Locked)
                    {
                        if (null != menuItem)
                        {
                            menuItem.ToolTipText = Resource.chlLocked;
                        }
                        return false;
                    }
                    if (false == IsLanguageValid(client, item, sysConfig.Language))
                    {
                        if (null != menuItem)
                        {
                            menuItem.ToolTipText = Resource.noLanguagePopedom;
                        }
                        return false;
                    }
                }
                // Example: one unlocked channel with a valid language passes the loop and stops
                // here with selectChlCountErr. Three such channels stop here in the same way.
                if (listChl.Count != 2)
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.selectChlCountErr;
                    }
                    return false;
                }
                // From this point the list has exactly two entries, so indexing 0 and 1 is always
                // in range.
                if (false == (listChl[0].IsOnline && listChl[1].IsOnline))
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.chlOffline;
                    }
                    return false;
                }
                // Both auxiliary links must be up. Either one being down gives auxChlOffline, once
                // both main links have passed.
                if (!listChl[0].IsAuxOnline || !listChl[1].IsAuxOnline)
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.auxChlOffline;
                    }
                    return false;
                }
                // The two channels must be of the same device type and on the same device, and the
                // device check comes second. A pair that differs in both reports devTypeNoSame.
                if (listChl[0].DevType != listChl[1].DevType)
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.devTypeNoSame;
                    }
                    return false;
                }            
                //同一台机器才能交换数据
                if (listChl[0].DevID != listChl[1].DevID)
                {
                    // Two channels of the same type on different devices end here.
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.canNotMoveDiffDev;
                    }
                    return false;
                }
                //档位量程必须一致才能交采
                if (listChl[0].ChgCurrRange != listChl[1].ChgCurrRange)
                {
                    // Reached when the two ChgCurrRange values differ. This runs after the device
                    // test, so channels on different devices report canNotMoveDiffDev even when
                    // their ranges also differ.
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.rangeDiff;
                    }
                    return false;
                }
                //如果是主通道或并联通道，禁止迁移
                if (listChl[0].ParallChls.Count > 0
                    || (null != listChl[0].ParallMainChl)
                    || listChl[1].ParallChls.Count > 0 
                    || (null != listChl[1].ParallMainChl))
                {
                    // A channel with entries in ParallChls, or with a ParallMainChl set, has a
                    // parallel role. Either role on either of the two channels refuses the move.
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.disableMoveParal;
                    }
                    return false;
                }
                // The pair is accepted if channel 0 can give and channel 1 can take. Otherwise the
                // reverse direction is tried, so selection order does not matter.
                if ((WorkType.AllowMoveFrom(listChl[0].WorkTypee)) && (WorkType.AllowMoveTo(listChl[1].WorkTypee)))
                {
                    // Example: channel 0 in a state AllowMoveFrom accepts and channel 1 in a state
                    // AllowMoveTo accepts returns here. The reverse pairing is then never tested.
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = string.Empty;
                    }
                    return true;
                }
                if ((WorkType.AllowMoveFrom(listChl[1].WorkTypee)) && (WorkType.AllowMoveTo(listChl[0].WorkTypee)))
                {
                    // Reached only when the first pairing failed and the swapped pairing passes,
                    // for instance when the user selected the target before the source.
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = string.Empty;
                    }
                    return true;
                }
                // Reached only when neither direction is allowed by the work types.
                if (null != menuItem)
                {
                    menuItem.ToolTipText = Resource.workTypeCanNotMove;
                }
                return false;
            }
            catch (Exception ex)
            {
                // An exception at any step, including one thrown by a work-type helper, leaves the
                // move item disabled.
                if (null != menuItem)
                {
                    menuItem.ToolTipText = ex.Message;
                }
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// Resetting a step is allowed for exactly one channel. Lock and language are checked
        /// across the whole selection before the right and the count are checked.
        /// </summary>
        internal static bool OnMenuResetStepOpening(SysConfigParam sysConfig, Client client, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            // Unlike the jump checks, this handler takes no separate current channel. It works on
            // listChl alone and acts on its first entry.
            try
            {
                // The empty test must come first, because the right test and every later step read
                // listChl[0].
                if (listChl.Count <= 0)
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.selectChlNull;
                    }
                    return false;
                }
                foreach (Channel item in listChl)
                {
                    // Each channel is tested for lock and then for language, and the loop stops at
                    // the first channel that fails either test.
                    if (item.Locked)
                    {
                        if (null != menuItem)
                        {
                            menuItem.ToolTipText = Resource.chlLocked;
                        }
                        return false;
                    }
                    if (false == IsLanguageValid(client, item, sysConfig.Language))
                    {
                        if (null != menuItem)
                        {
                            menuItem.ToolTipText = Resource.noLanguagePopedom;
                        }
                        return false;
                    }
                }
                // Rights are checked against the first channel only.
                if (false == Allow(client, UserManager.type.ResetStep, listChl[0]))
                {
                    // Reached when the user lacks the ResetStep right for listChl[0]. Because the
                    // loop runs first, a locked selection reports chlLocked even for a user
                    // without that right.
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.noPopedom;
                    }
                    return false;
                }

                // With more than one channel selected, a locked or wrong-language channel is
                // reported before the count error.
                if (listChl.Count != 1)
                {
                    // Example: two unlocked channels with valid languages and the right granted
                    // end here, with selectChlCountErr.
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.selectChlCountErr;
                    }
                    return false;
                }
                if (!listChl[0].IsOnline)
                {
                    // The single channel must have its main link up. A locked or wrong-language
                    // channel never gets this far.
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.chlOffline;
                    }
                    return false;
                }
                if (!listChl[0].IsAuxOnline)
                {
                    // The auxiliary link is required as well for resetting a step.
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.auxChlOffline;
                    }
                    return false;
                }
                // The last check grants success, so any work type not allowed by AllowResetStep
                // ends at workTypeCanNotReset.
                if (WorkType.AllowResetStep(listChl[0].WorkTypee))
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = string.Empty;
                    }
                    return true;
                }
                if (null != menuItem)
                {
                    // Any channel that passes every test above but whose work type AllowResetStep
                    // rejects ends with this reason.
                    menuItem.ToolTipText = Resource.workTypeCanNotReset;
                }
                return false;
            }
            catch (Exception ex)
            {
                // The same error path as elsewhere: the tooltip gets the message and the error is
                // logged.
                if (null != menuItem)
                {
                    menuItem.ToolTipText = ex.Message;
                }
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// Resetting a barcode accepts any number of channels. It needs a server connection, the
        /// right on the first channel and a valid language for each channel, but it does not check
        /// lock or online state.
        /// </summary>
        internal static bool OnMenuResetBarcodeOpening(SysConfigParam sysConfig, Client client, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            // There is no upper limit on the count here. Every selected channel takes part only in
            // the language loop.
            try
            {
                // An empty selection reports a count error here, not selectChlNull as in the other
                // handlers.
                if (listChl.Count <= 0)
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.selectChlCountErr;
                    }
                    return false;
                }
                // The server connection is tested before the right. A disconnected client
                // therefore sees svrOffline even when the user also lacks the ResetBarcode right.
                if (false == client.Connected)
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.svrOffline;
                    }
                    return false;
                }
                if (false == Allow(client, UserManager.type.ResetBarcode, listChl[0]))
                {
                    // The right is judged on listChl[0] only, as in the other multi-channel
                    // handlers.
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.noPopedom;
                    }
                    return false;
                }
                //检查语言是否相同
                foreach (Channel item in listChl)
                {
                    // Every selected channel must pass the language test, and the first failing
                    // channel stops the loop with noLanguagePopedom.
                    if (false == IsLanguageValid(client, item, sysConfig.Language))
                    {
                        if (null != menuItem)
                        {
                            menuItem.ToolTipText = Resource.noLanguagePopedom;
                        }
                        return false;
                    }
                }
                // Reached with at least one channel, a connected client, the right, and a valid
                // language on every channel.
                if (null != menuItem)
                {
                    menuItem.ToolTipText = string.Empty;
                }
                return true;
            }
            catch (Exception ex)
            {
                if (null != menuItem)
                {
                    menuItem.ToolTipText = ex.Message;
                }
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// Copying steps needs exactly one channel that is online.
        /// </summary>
        internal static bool OnMenuStepCopyOpening(SysConfigParam sysConfig, Client client, List<Channel> listChl
            , NodeEx currNode, ToolStripMenuItem menuItem = null)
        {
            // currNode is a parameter here but takes no part in the decision. Only listChl, the
            // right and the single channel's state matter.
            try
            {
                if (listChl.Count <= 0)
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.selectChlNull;
                    }
                    return false;
                }
                // The right is tested before the count. A user without ChlCopy sees noPopedom even
                // when several channels are selected.
                if (false == Allow(client, UserManager.type.ChlCopy, listChl[0]))
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.noPopedom;
                    }
                    return false;
                }
                if (listChl.Count == 1)
                {
                    // The language is checked first; it passes for an offline channel, which ends
                    // in the offline message.
                    if (false == IsLanguageValid(client, listChl[0], sysConfig.Language))
                    {
                        if (null != menuItem)
                        {
                            menuItem.ToolTipText = Resource.noLanguagePopedom;
                        }
                        return false;
                    }
                    if (!listChl[0].IsOnline )
                    {
                        // Neither lock state nor the auxiliary link is tested for copying. Only
                        // the main link must be up.
                        if (null != menuItem)
                        {
                            menuItem.ToolTipText = Resource.chlOffline;
                        }
                        return false;
                    }
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = string.Empty;
                    }
                    return true;
                }
                else
                {
                    // Reached for two or more channels, since the empty case has already returned.
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.selectChlCountErr;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Errors are handled as in the other handlers.
                if (null != menuItem)
                {
                    menuItem.ToolTipText = ex.Message;
                }
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// Locking needs one unlocked channel. Unlocking, below, is its mirror and needs a locked
        /// channel. Both use the ChlLock right.
        /// </summary>
        internal static bool OnMenuLockOpening(SysConfigParam sysConfig, Client client, Channel chl, ToolStripMenuItem menuItem = null)
        {
            // Order: right, null channel, lock state, language. Online state and work type are not
            // tested, so an offline channel can be locked if these tests pass.
            try
            {
                if (false == Allow(client, UserManager.type.ChlLock, chl))
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.noPopedom;
                    }
                    return false;
                }
                if (null == chl)
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.selectChlNull;
                    }
                    return false;
                }
                // Locking a channel that is already locked is refused, with chlLocked as the
                // reason.
                if (chl.Locked)
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.chlLocked;
                    }
                    return false;
                }
                // The language test is reached only for a non-null channel that is not locked.
                if (false == IsLanguageValid(client, chl, sysConfig.Language))
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.noLanguagePopedom;
                    }
                    return false;
                }
                // Success clears any reason left from an earlier opening of this item.
                if (null != menuItem)
                {
                    menuItem.ToolTipText = string.Empty;
                }
                return true;
            }
            catch (Exception ex)
            {
                if (null != menuItem)
                {
                    menuItem.ToolTipText = ex.Message;
                }
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// The tests run in the order right, null channel, lock state, language. Neither online
        /// state nor work type plays a part, so an offline channel can still be unlocked if the
        /// other tests pass.
        /// </summary>
        internal static bool OnMenuUnLockOpening(SysConfigParam sysConfig, Client client, Channel chl, ToolStripMenuItem menuItem = null)
        {
            try
            {
                if (false == Allow(client, UserManager.type.ChlLock, chl))
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.noPopedom;
                    }
                    return false;
                }
                if (null == chl)
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.selectChlNull;
                    }
                    return false;
                }
                if (!chl.Locked)
                {
                    // Reached when the channel is not locked. Only a locked channel may go on to
                    // the language test.
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.chlUnlocked;
                    }
                    return false;
                }
                if (false == IsLanguageValid(client, chl, sysConfig.Language))
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.noLanguagePopedom;
                    }
                    return false;
                }
                if (null != menuItem)
                {
                    menuItem.ToolTipText = string.Empty;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception disables the unlock item, with its message shown and the error
                // logged.
                if (null != menuItem)
                {
                    menuItem.ToolTipText = ex.Message;
                }
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// Lighting the indicator is refused when the channel is already in WORK_LIGHT, whatever
        /// AllowLight returns for that state, and both refusals show the same tooltip.
        /// </summary>
        internal static bool OnMenuLightOpening(SysConfigParam sysConfig, Client client, Channel chl, ToolStripMenuItem menuItem = null)
        {
            // Online state and lock state are not tested for lighting. Only the right, the
            // channel, its work type and the language decide.
            try
            {
                if (false == Allow(client, UserManager.type.Light, chl))
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.noPopedom;
                    }
                    return false;
                }
                if (null == chl)
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.selectChlNull;
                    }
                    return false;
                }
                if (chl.WorkTypee == WorkType.type.WORK_LIGHT)
                {
                    // Example: a channel already in WORK_LIGHT stops here, and AllowLight is never
                    // called for it.
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.workTypeCanNotLight;
                    }
                    return false;
                }
                if (!WorkType.AllowLight(chl.WorkTypee))
                {
                    // Reached for any other work type that AllowLight rejects.
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.workTypeCanNotLight;
                    }
                    return false;
                }
                // The language test runs only after both work-type tests have passed.
                if (false == IsLanguageValid(client, chl, sysConfig.Language))
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.noLanguagePopedom;
                    }
                    return false;
                }
                if (null != menuItem)
                {
                    menuItem.ToolTipText = string.Empty;
                }
                return true;
            }
            catch (Exception ex)
            {
                if (null != menuItem)
                {
                    menuItem.ToolTipText = ex.Message;
                }
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// Turning the light off is allowed only from WORK_LIGHT. No online or lock check is made
        /// here.
        /// </summary>
        internal static bool OnMenuUnLightOpening(SysConfigParam sysConfig, Client client, Channel chl, ToolStripMenuItem menuItem = null)
        {
            try
            {
                // Turning the light off uses its own Unlight right, separate from the Light right
                // tested when lighting.
                if (false == Allow(client, UserManager.type.Unlight, chl))
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.noPopedom;
                    }
                    return false;
                }
                if (null == chl)
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.selectChlNull;
                    }
                    return false;
                }
                if (chl.WorkTypee != WorkType.type.WORK_LIGHT)
                {
                    // Every work type other than WORK_LIGHT ends here, including states in which
                    // lighting would be allowed.
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.workTypeCanNotUnLight;
                    }
                    return false;
                }
                // For a channel in WORK_LIGHT, only the language test remains.
                if (false == IsLanguageValid(client, chl, sysConfig.Language))
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.noLanguagePopedom;
                    }
                    return false;
                }
                if (null != menuItem)
                {
                    menuItem.ToolTipText = string.Empty;
                }
                return true;
            }
            catch (Exception ex)
            {
                if (null != menuItem)
                {
                    menuItem.ToolTipText = ex.Message;
                }
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// Resetting an alarm needs the channel online, but neither the auxiliary link nor the lock
        /// state is checked.
        /// </summary>
        internal static bool OnMenuResetAlarmOpening(SysConfigParam sysConfig, Client client, Channel currChl, ToolStripMenuItem menuItem = null)
        {
            // Order: right, null channel, main link, work type, language.
            try
            {
                if (false == Allow(client, UserManager.type.ResetAlarm, currChl))
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.noPopedom;
                    }
                    return false;
                }
                if (null == currChl)
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.selectChlNull;
                    }
                    return false;
                }
                if (!currChl.IsOnline)
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.chlOffline;
                    }
                    return false;
                }
                if (!WorkType.AllowResetAlarm(currChl.WorkTypee))
                {
                    // Work type is tested after the main link, so an offline channel reports
                    // chlOffline whatever its work type.
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.workTypeCanNotResetAlarm;
                    }
                    return false;
                }
                // Language is the final gate before the alarm reset is offered.
                if (false == IsLanguageValid(client, currChl, sysConfig.Language))
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.noLanguagePopedom;
                    }
                    return false;
                }
                if (null != menuItem)
                {
                    menuItem.ToolTipText = string.Empty;
                }
                return true;
            }
            catch (Exception ex)
            {
                if (null != menuItem)
                {
                    menuItem.ToolTipText = ex.Message;
                }
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// Mapping works on a device node, not on channels. The node must be an online device of a
        /// type other than BTSV.
        /// </summary>
        internal static bool OnMenuSetMapOpening(SysConfigParam sysConfig, Client currClient, NodeEx currNode, ToolStripMenuItem menuItem = null)
        {
            // The tests run in this order: node kind, node online state, device type, right,
            // server connection, and in auto-line mode the work type of each channel on the
            // device.
            try
            {
                if ((null == currNode) || (currNode.NodeType != NodeEx.type.device))
                {
                    // A null node and a node that is not a device get the same tooltip. The ||
                    // short-circuits, so NodeType is never read on a null node.
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.selectDevInDevList;
                    }
                    return false;
                }
                if (!currNode.IsOnline)
                {
                    // The node's own online flag is used here, not the state of any channel on it.
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.devOffline;
                    }
                    return false;
                }
                if((Common.Device.devType)currNode.DeviceType == Common.Device.devType.BTSV)
                {
                    // DeviceType is cast to Common.Device.devType so that it can be compared with
                    // BTSV. A BTSV device is refused even when it is online.
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.btsvUnable;
                    }
                    return false;
                }
                // The SetMap right is checked with no channel, so it does not depend on any
                // channel's owner.
                if (false == Allow(currClient, UserManager.type.SetMap, null))
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.noPopedom;
                    }
                    return false;
                }
                if ((null == currClient) || !currClient.Connected)
                {
                    // Both a null client and a disconnected one end with svrOffline, once the
                    // earlier tests have passed.
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.svrOffline;
                    }
                    return false;
                }
                // Only in auto-line start mode must every channel of the device be in a work type
                // that allows mapping. A device with no channels passes this check.
                if (SystemSet.IsAutoLineStartMode(sysConfig.sysSet.StartModee))
                {
                    // LookForChls is given the node's DeviceType and DevID, and the channels it
                    // returns are tested one at a time.
                    List<Channel> listChl = currClient.LookForChls(currNode.DeviceType, currNode.DevID);
                    foreach (Channel item in listChl)
                    {
                        if (false == WorkType.AllowMap(item.WorkTypee))
                        {
                            // The first channel whose work type AllowMap rejects stops the loop
                            // with chlNotFinish. Later channels are not examined.
                            if (null != menuItem)
                            {
                                menuItem.ToolTipText = Resource.chlNotFinish;
                            }
                            return false;
                        }
                    }            
                }
                // Outside auto-line start mode, the device's channels are not consulted at all.
                if (null != menuItem)
                {
                    menuItem.ToolTipText = string.Empty;
                }
                return true;
            }
            catch (Exception ex)
            {
                if (null != menuItem)
                {
                    menuItem.ToolTipText = ex.Message;
                }
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// Viewing channel info needs exactly one channel and a connected server. Lock, online and
        /// language are not checked.
        /// </summary>
        internal static bool OnMenuChlInfoOpening(SysConfigParam sysConfig, Client client, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            // Order: empty selection, right on listChl[0], count, server connection.
            try
            {
                if (listChl.Count <= 0)
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.selectChlNull;
                    }
                    return false;
                }
                if (false == Allow(client, UserManager.type.ViewChlInfo, listChl[0]))
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.noPopedom;
                    }
                    return false;
                }
                // The count test comes after the right. A user without ViewChlInfo sees noPopedom
                // even with several channels selected.
                if (listChl.Count != 1)
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.selectChlCountErr;
                    }
                    return false;
                }
                if ((null == client) || !client.Connected)
                {
                    // The server connection is tested last. A disconnected client with a valid
                    // single selection sees svrOffline.
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.svrOffline;
                    }
                    return false;
                }
                // Success needs only these four tests. The channel's own state does not matter for
                // viewing its info.
                if (null != menuItem)
                {
                    menuItem.ToolTipText = string.Empty;
                }
                return true;
            }
            catch (Exception ex)
            {
                if (null != menuItem)
                {
                    menuItem.ToolTipText = ex.Message;
                }
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// Clearing the status flag checks whether the device is online, not the channel.
        /// </summary>
        internal static bool OnMenuClearFlagOpening(SysConfigParam sysConfig, Client client, Channel currChl, ToolStripMenuItem menuItem = null)
        {
            // Order: device lookup, right, null channel, device online state, work type, language.
            try
            {
                // The device is looked up before the rights check. The lookup is skipped when
                // currChl is null, so that case gets its reason from the checks below.
                Device dev = (null == currChl) ? null : client.LookForDev(currChl.DevType, currChl.DevID);
                if (false == Allow(client, UserManager.type.ClearChlStatus, currChl))
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.noPopedom;
                    }
                    return false;
                }
                if (null == currChl)
                {
                    // No device was looked up in this case, because the lookup is skipped for a
                    // null channel.
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.selectChlNull;
                    }
                    return false;
                }
                if (null == dev || (!dev.IsOnline))
                {
                    // With currChl known to be non-null, dev is null here only if LookForDev
                    // returned null. A missing device and an offline device give the same reason.
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.devOffline;
                    }
                    return false;
                }
                // The second argument, true, is passed to AllowClearFlag. The work-type rule for
                // clearing may differ by that flag.
                if (!WorkType.AllowClearFlag(currChl.WorkTypee, true))
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.workTypeCanNotClearFlag;
                    }
                    return false;
                }
                // The language test runs only once the device is online and the work type allows
                // clearing.
                if (false == IsLanguageValid(client, currChl, sysConfig.Language))
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.noLanguagePopedom;
                    }
                    return false;
                }
                // Success does not test the channel's own online or lock state, only the device's.
                if (null != menuItem)
                {
                    menuItem.ToolTipText = string.Empty;
                }
                return true;
            }
            catch (Exception ex)
            {
                // A failing device lookup or any later exception ends here, leaving the item
                // disabled.
                if (null != menuItem)
                {
                    menuItem.ToolTipText = ex.Message;
                }
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// Exporting needs at least one channel, the ExportData right on the first one, and a
        /// server that allows downloading data. The channels' own state is not checked.
        /// </summary>
        internal static bool OnMenuDataSaveAsReportOpening(SysConfigParam sysConfig, Client client
            , List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            // Order: empty selection, right on listChl[0], then the client's AllowDownloadNdc
            // flag.
            try
            {
                // The empty test must come first, because Allow is given listChl[0].
                if (listChl.Count <= 0)
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.selectChlNull;
                    }
                    return false;
                }
                // Only the first selected channel's right is consulted, however many channels are
                // selected.
                if (false == Allow(client, UserManager.type.ExportData, listChl[0]))
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.noPopedom;
                    }
                    return false;
                }
                // When the server does not permit the download, the tooltip tells the user to
                // upgrade the server rather than the client.
                if (false == client.AllowDownloadNdc)
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTipText = Resource.pleaseUpgradeSvr;
                    }
                    return false;
                }
                // Reached when the right is held and the client allows downloading. The channels'
                // lock, online and language state are not tested.
                if (null != menuItem)
                {
                    menuItem.ToolTipText = string.Empty;
                }
                return true;
            }
            catch (Exception ex)
            {
                // An exception, including one from reading AllowDownloadNdc on a null client,
                // disables the export item with its message shown.
                if (null != menuItem)
                {
                    menuItem.ToolTipText = ex.Message;
                }
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }
    }
}
