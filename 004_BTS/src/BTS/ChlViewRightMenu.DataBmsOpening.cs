/*
 * Decides, each time the channel view's right-click menu opens, whether a menu item should be
 * enabled and, when a menu item is passed, why it is not. Every method takes the connection, the
 * selected channels and optionally the item, runs its checks in a fixed order, and returns true
 * with an empty tooltip or false with the first failing reason in the tooltip; passing no item
 * gives just the answer. The export and report gates combine a loopback-server check, a non-empty
 * selection and a permission from Allow on the first selected channel. The reserve-pause gates
 * check every selected channel, and the BMS, DBC, RS485 and Smbus wrappers route through
 * OnMenuBmsOpening and then OnMenuOpening. No state is kept between calls, and any exception is
 * logged and turned into a disabled item.
 */
using System;
using System.Collections.Generic;
using Common;
using Common.Resource;
using Network;
using System.Windows.Forms;

namespace BTS
{
    partial class ChlViewRightMenu
    {
        //绑定导出工步
        internal static bool OnMenuDataSaveAsNdaOpening(SysConfigParam sysConfig, Client client, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            // Each opening check returns whether the item should be enabled and, when a menu item
            // is given, leaves the reason in its tooltip, or an empty tooltip on success. Checks
            // run in order and the first failure decides the tooltip.
            try
            {
                // An empty selection is rejected before the permission check, so with nothing
                // selected the tooltip asks for a selection instead of reporting missing rights,
                // even for a user without ExportData.
                if (listChl.Count <= 0)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.selectChlNull;
                    // Every early return leaves the item disabled with exactly one reason set;
                    // later checks never overwrite it because they do not run.
                    return false;
                }
                // Permission is checked against the first selected channel only; the other
                // selected channels are not checked.
                if (!Allow(client, UserManager.type.ExportData, listChl[0]))
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.noPopedom;
                    return false;
                }
                // Each path sets the tooltip, success included, because the same item is evaluated
                // again on every opening and a reason from an earlier failed opening would
                // otherwise still show after the item becomes enabled.
                if (menuItem != null) menuItem.ToolTipText = string.Empty;
                return true;
            }
            catch (System.Exception err)
            {
                // Any exception disables the item and puts its message in the tooltip, so an open
                // menu never fails; a null listChl or client ends up here too.
                if (menuItem != null) menuItem.ToolTipText = err.Message;
                // The log gets the full exception text including the stack trace, while the
                // tooltip shows only the message.
                LogFile.LogErr(string.Format(" {0}", err.ToString()));
                return false;
            }
        }
        //绑定导出excel
        internal static bool OnMenuDataSaveAsExcelOpening(SysConfigParam sysConfig, Client client, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            // Same checks, same order and same ExportData right as the step-export gate above, so
            // for the same client, selection and Allow result both items end up in the same state;
            // neither needs a local server.
            try
            {
                if (listChl.Count <= 0)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.selectChlNull;
                    return false;
                }
                // Only listChl[0] decides the right here, so a selection whose first channel is
                // permitted enables the item for the whole selection.
                if (!Allow(client, UserManager.type.ExportData, listChl[0]))
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.noPopedom;
                    return false;
                }
                if (menuItem != null) menuItem.ToolTipText = string.Empty;
                return true;
            }
            catch (System.Exception err)
            {
                if (menuItem != null) menuItem.ToolTipText = err.Message;
                LogFile.LogErr(string.Format(" {0}", err.ToString()));
                return false;
            }
        }
        //绑定导出
        internal static bool OnMenuExportOpening(SysConfigParam sysConfig, Client client, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            // The export gate adds a local-mode requirement in front of the checks used by the two
            // save-as gates above.
            try
            {
                // Only a client connected to the loopback address counts as local mode; any other
                // server address, including the machine's own non-loopback IP, disables the item.
                if (client.SvrIP != "127.0.0.1")
                {
                    // The local-mode check comes first, so a remote client sees localModeOnly even
                    // when nothing is selected or the user lacks rights.
                    if (menuItem != null) menuItem.ToolTipText = Resource.localModeOnly;
                    return false;
                }
                if (listChl.Count <= 0)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.selectChlNull;
                    return false;
                }
                // Reached only by a local client with at least one channel selected; a missing
                // ExportData right on the first channel then gives noPopedom.
                if (!Allow(client, UserManager.type.ExportData, listChl[0]))
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.noPopedom;
                    return false;
                }
                if (menuItem != null) menuItem.ToolTipText = string.Empty;
                return true;
            }
            catch (System.Exception err)
            {
                if (menuItem != null) menuItem.ToolTipText = err.Message;
                LogFile.LogErr(string.Format(" {0}", err.ToString()));
                return false;
            }
        }
        //绑定DCIR报表
        internal static bool OnMenuDCIRReportOpening(SysConfigParam sysConfig, Client client, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            // The DCIR report uses the same loopback, selection and ExportData sequence as the
            // export gate; it has no right of its own in this check.
            try
            {
                if (client.SvrIP != "127.0.0.1")
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.localModeOnly;
                    return false;
                }
                if (listChl.Count <= 0)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.selectChlNull;
                    return false;
                }
                // As with export, the report right is the general ExportData right, checked on the
                // first selected channel.
                if (!Allow(client, UserManager.type.ExportData, listChl[0]))
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.noPopedom;
                    return false;
                }
                if (menuItem != null) menuItem.ToolTipText = string.Empty;
                return true;
            }
            catch (System.Exception err)
            {
                if (menuItem != null) menuItem.ToolTipText = err.Message;
                LogFile.LogErr(string.Format(" {0}", err.ToString()));
                return false;
            }
        }
        internal static bool OnMenuBCOReportOpening(SysConfigParam sysConfig, Client client, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            // The BCO report gate repeats the export gate's three checks in the same order, so it
            // fails and passes in the same cases.
            try
            {
                if (client.SvrIP != "127.0.0.1")
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.localModeOnly;
                    return false;
                }
                if (listChl.Count <= 0)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.selectChlNull;
                    return false;
                }
                // ExportData on the first channel is the only right consulted for this report.
                if (!Allow(client, UserManager.type.ExportData, listChl[0]))
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.noPopedom;
                    return false;
                }
                if (menuItem != null) menuItem.ToolTipText = string.Empty;
                return true;
            }
            catch (System.Exception err)
            {
                if (menuItem != null) menuItem.ToolTipText = err.Message;
                LogFile.LogErr(string.Format(" {0}", err.ToString()));
                return false;
            }
        }
        internal static bool OnMenuGFReportOpening(SysConfigParam sysConfig, Client client, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            // The GF report gate also needs a local server, a non-empty selection and ExportData
            // on the first channel, checked in that order.
            try
            {
                if (client.SvrIP != "127.0.0.1")
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.localModeOnly;
                    return false;
                }
                if (listChl.Count <= 0)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.selectChlNull;
                    return false;
                }
                // A remote client never reaches this right check, since the loopback test above
                // returns first.
                if (!Allow(client, UserManager.type.ExportData, listChl[0]))
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.noPopedom;
                    return false;
                }
                if (menuItem != null) menuItem.ToolTipText = string.Empty;
                return true;
            }
            catch (System.Exception err)
            {
                if (menuItem != null) menuItem.ToolTipText = err.Message;
                LogFile.LogErr(string.Format(" {0}", err.ToString()));
                return false;
            }
        }
        /// <summary>
        /// This item takes no channel list and is always enabled; the catch can only fire if
        /// setting the tooltip throws.
        /// </summary>
        internal static bool OnMenuCyclePauseReportOpening(SysConfigParam sysConfig, Client client, ToolStripMenuItem menuItem = null)
        {
            try
            {
                // With no channel list and no checks, the only work is clearing the tooltip left
                // by any earlier opening.
                if (menuItem != null) menuItem.ToolTipText = string.Empty;
                return true;
            }
            catch (System.Exception err)
            {
                if (menuItem != null) menuItem.ToolTipText = err.Message;
                LogFile.LogErr(string.Format(" {0}", err.ToString()));
                return false;
            }
        }
        //绑定曲线比对
        internal static bool OnMenuCurveCompareOpening(SysConfigParam sysConfig, Client client, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            // Curve comparison follows the local-only pattern but asks Allow for the CurveCompare
            // right rather than ExportData.
            try
            {
                if (client.SvrIP != "127.0.0.1")
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.localModeOnly;
                    return false;
                }
                if (listChl.Count <= 0)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.selectChlNull;
                    return false;
                }
                // The CurveCompare right is checked on the first selected channel only, like the
                // export rights.
                if (!Allow(client, UserManager.type.CurveCompare, listChl[0]))
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.noPopedom;
                    return false;
                }
                if (menuItem != null) menuItem.ToolTipText = string.Empty;
                return true;
            }
            catch (System.Exception err)
            {
                if (menuItem != null) menuItem.ToolTipText = err.Message;
                LogFile.LogErr(string.Format(" {0}", err.ToString()));
                return false;
            }
        }
        internal static bool OnMenuRssOpening(SysConfigParam sysConfig, Client client, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            // This gate follows the export gate exactly: loopback server, non-empty selection,
            // then ExportData on the first selected channel.
            try
            {
                if (client.SvrIP != "127.0.0.1")
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.localModeOnly;
                    return false;
                }
                if (listChl.Count <= 0)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.selectChlNull;
                    return false;
                }
                // So any user who may export from the first selected channel may also use this
                // item.
                if (!Allow(client, UserManager.type.ExportData, listChl[0]))
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.noPopedom;
                    return false;
                }
                if (menuItem != null) menuItem.ToolTipText = string.Empty;
                return true;
            }
            catch (System.Exception err)
            {
                if (menuItem != null) menuItem.ToolTipText = err.Message;
                LogFile.LogErr(string.Format(" {0}", err.ToString()));
                return false;
            }
        }
        //绑定UnitSet
        internal static bool OnMenuUnitSetOpening(SysConfigParam sysConfig, Client client, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            try
            {
                // Unit settings are not tied to a channel, so the permission is checked with a
                // null channel and works even with an empty selection.
                if (!Allow(client, UserManager.type.UnitSet, null))
                {
                    // Apart from an exception message, noPopedom is the only reason this item can
                    // show, since the selection is never read.
                    if (menuItem != null) menuItem.ToolTipText = Resource.noPopedom;
                    return false;
                }
                if (menuItem != null) menuItem.ToolTipText = string.Empty;
                return true;
            }
            catch (System.Exception err)
            {
                if (menuItem != null) menuItem.ToolTipText = err.Message;
                LogFile.LogErr(string.Format(" {0}", err.ToString()));
                return false;
            }
        }
        //绑定查看日志
        internal static bool OnMenuViewLogOpening(SysConfigParam sysConfig, Client client, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            try
            {
                // No local-mode check here, so a remote client can open the log as long as a
                // channel is selected and the first one passes the ViewLog right.
                if (listChl.Count <= 0)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.selectChlNull;
                    return false;
                }
                // ViewLog is its own right, separate from ExportData, so a user may view logs
                // without being allowed to export.
                if (!Allow(client, UserManager.type.ViewLog, listChl[0]))
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.noPopedom;
                    return false;
                }
                if (menuItem != null) menuItem.ToolTipText = string.Empty;
                return true;
            }
            catch (System.Exception err)
            {
                if (menuItem != null) menuItem.ToolTipText = err.Message;
                LogFile.LogErr(string.Format(" {0}", err.ToString()));
                return false;
            }
        }
        //绑定查看条码
        internal static bool OnMenuBarcodeAndPrtCountOpening(SysConfigParam sysConfig, Client client, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            try
            {
                // Like the log gate, this one works on a remote connection too; it needs a
                // selection and the BarcodeAndPrtCount right on the first channel.
                if (listChl.Count <= 0)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.selectChlNull;
                    return false;
                }
                // The right is checked on listChl[0] only; other selected channels are not
                // examined.
                if (!Allow(client, UserManager.type.BarcodeAndPrtCount, listChl[0]))
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.noPopedom;
                    return false;
                }
                if (menuItem != null) menuItem.ToolTipText = string.Empty;
                return true;
            }
            catch (System.Exception err)
            {
                if (menuItem != null) menuItem.ToolTipText = err.Message;
                LogFile.LogErr(string.Format(" {0}", err.ToString()));
                return false;
            }
        }
        //绑定查看数据
        internal static bool OnMenuViewDataOpening(SysConfigParam sysConfig, Client client, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            try
            {
                // An empty selection fails here before the single-channel shortcut below can
                // apply.
                if (listChl.Count <= 0)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.selectChlNull;
                    return false;
                }
                // A single selected channel is enabled before the permission check, so viewing one
                // channel's data needs no ExportData right; only multi-channel viewing is gated by
                // it.
                if (listChl.Count == 1)
                {
                    if (menuItem != null) menuItem.ToolTipText = string.Empty;
                    return true;
                }
                // For example, three channels selected on a local client with UseBTSDAEx on and
                // ExportData granted pass every check; the same three on a remote client get past
                // this line but fail the next condition.
                if (!Allow(client, UserManager.type.ExportData, listChl[0]))
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.noPopedom;
                    return false;
                }
                // Multiple channels can be viewed together only when UseBTSDAEx is set and the
                // client is connected to the local server; otherwise a multi-selection gets the
                // selection-count tooltip.
                if (sysConfig.sysSet.UseBTSDAEx && client.SvrIP == "127.0.0.1")
                {
                    if (menuItem != null) menuItem.ToolTipText = string.Empty;
                    return true;
                }
                // Reached only by a multi-selection that has the right but lacks UseBTSDAEx or a
                // local server, so the tooltip reports the selection count rather than rights.
                if (menuItem != null) menuItem.ToolTipText = Resource.selectChlCountErr;
                return false;
            }
            catch (System.Exception err)
            {
                if (menuItem != null) menuItem.ToolTipText = err.Message;
                LogFile.LogErr(string.Format(" {0}", err.ToString()));
                return false;
            }
        }
        //绑定定时暂停
        internal static bool OnMenuEnablePausePreTimeOpening(SysConfigParam sysConfig, Client client, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            try
            {
                // The pre-time enable gate starts with the same selection and ReservePause checks
                // as the other reserve-pause gates.
                if (listChl.Count <= 0)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.selectChlNull;
                    return false;
                }
                // Permission is checked once, on the first channel, before the per-channel loop,
                // so the loop's reasons reach only users who hold ReservePause for that channel.
                if (!Allow(client, UserManager.type.ReservePause, listChl[0]))
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.noPopedom;
                    return false;
                }
                // IsAll starts true and is cleared by any channel that lacks a pre-time pause, so
                // the item is enabled when at least one selected channel has none yet; if every
                // channel already has one, there is nothing left to enable.
                var IsAll = true;
                // The loop returns on the first channel that fails a check, so later channels are
                // not inspected and the tooltip names only that one failure.
                foreach (var chlNow in listChl)
                {
                    // A locked channel anywhere in the selection disables the item, even if other
                    // channels are free.
                    if (chlNow.Locked)
                    {
                        if (menuItem != null) menuItem.ToolTipText = Resource.chlLocked;
                        return false;
                    }
                    // Devices whose type orders below ZWJ_B3500 get the update prompt; the
                    // comparison relies on the ordering of ReadDevType values.
                    if (chlNow.DevType < Common.ReadDevType.ZWJ_B3500)
                    {
                        if (menuItem != null) menuItem.ToolTipText = Resource.pleaseUpdateZwj;
                        return false;
                    }
                    // Each channel's work type must allow reserve pause according to
                    // AllowReservePause; one that does not ends the loop.
                    if (!Common.WorkType.AllowReservePause(chlNow.WorkTypee))
                    {
                        if (menuItem != null) menuItem.ToolTipText = Resource.workTypeCanNotReservePause;
                        return false;
                    }
                    // Language rights are checked per channel with the configured language, unlike
                    // the permission, which looked only at the first channel.
                    if (!IsLanguageValid(client, chlNow, sysConfig.Language))
                    {
                        if (menuItem != null) menuItem.ToolTipText = Resource.noLanguagePopedom;
                        return false;
                    }
                    // This flag is read only after the lock, device, work-type and language checks
                    // pass for this channel, so any failing channel disables the item before the
                    // pre-time state matters.
                    if (!chlNow.HaveReservePausePreTime)
                    {
                        IsAll = false;
                    }
                }
                // For example, two channels that both already have a pre-time pause leave IsAll
                // true and disable the item; if either has none, IsAll is false and the item is
                // enabled.
                if (IsAll)
                {
                    // The tooltip in this case is noReservePausePreTimeCurrChl, the same text the
                    // cancel gate uses when no channel has a pre-time pause.
                    if (menuItem != null) menuItem.ToolTipText = Resource.noReservePausePreTimeCurrChl;
                    return false;
                }
                if (menuItem != null) menuItem.ToolTipText = string.Empty;
                return true;
            }
            catch (System.Exception err)
            {
                if (menuItem != null) menuItem.ToolTipText = err.Message;
                LogFile.LogErr(string.Format(" {0}", err.ToString()));
                return false;
            }
        }
        internal static bool OnMenuCancelPausePreTimeOpening(SysConfigParam sysConfig, Client client, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            try
            {
                // Cancelling a pre-time pause shares the enable gate's opening checks and its
                // per-channel loop, differing only in how the pause flag is read.
                if (listChl.Count <= 0)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.selectChlNull;
                    return false;
                }
                // ReservePause on the first selected channel covers both enabling and cancelling.
                if (!Allow(client, UserManager.type.ReservePause, listChl[0]))
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.noPopedom;
                    return false;
                }
                // IsAll starts false and is set by any channel that has a pre-time pause, so
                // cancelling is enabled when at least one selected channel has something to
                // cancel. For example, with three channels and one pre-time pause, the item is
                // enabled.
                var IsAll = false;
                // Lock, device type, work type and language are checked for every channel in the
                // same order as in the enable gate before the pause flag counts.
                foreach (var chlNow in listChl)
                {
                    if (chlNow.Locked)
                    {
                        if (menuItem != null) menuItem.ToolTipText = Resource.chlLocked;
                        return false;
                    }
                    if (chlNow.DevType < Common.ReadDevType.ZWJ_B3500)
                    {
                        if (menuItem != null) menuItem.ToolTipText = Resource.pleaseUpdateZwj;
                        return false;
                    }
                    if (!Common.WorkType.AllowReservePause(chlNow.WorkTypee))
                    {
                        if (menuItem != null) menuItem.ToolTipText = Resource.workTypeCanNotReservePause;
                        return false;
                    }
                    if (!IsLanguageValid(client, chlNow, sysConfig.Language))
                    {
                        if (menuItem != null) menuItem.ToolTipText = Resource.noLanguagePopedom;
                        return false;
                    }
                    if (chlNow.HaveReservePausePreTime)
                    {
                        IsAll = true;
                    }
                }
                // Reached only when every channel passed its checks; with no channel holding a
                // pre-time pause there is nothing to cancel, so the item is disabled.
                if (!IsAll)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.noReservePausePreTimeCurrChl;
                    return false;
                }
                if (menuItem != null) menuItem.ToolTipText = string.Empty;
                return true;
            }
            catch (System.Exception err)
            {
                if (menuItem != null) menuItem.ToolTipText = err.Message;
                LogFile.LogErr(string.Format(" {0}", err.ToString()));
                return false;
            }
        }
        internal static bool OnMenuReservePauseOpening(SysConfigParam sysConfig, Client client, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            try
            {
                // Plain reserve pause has the same selection and permission checks as the pre-time
                // gates.
                if (listChl.Count <= 0)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.selectChlNull;
                    return false;
                }
                // As elsewhere, only the first selected channel is checked for the ReservePause
                // right.
                if (!Allow(client, UserManager.type.ReservePause, listChl[0]))
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.noPopedom;
                    return false;
                }
                // Reserve pause requires every selected channel to pass; a single locked,
                // older-device, unsupported-work-type or language-restricted channel disables the
                // item for the whole selection.
                foreach (var chlNow in listChl)
                {
                    if (chlNow.Locked)
                    {
                        if (menuItem != null) menuItem.ToolTipText = Resource.chlLocked;
                        return false;
                    }
                    if (chlNow.DevType < Common.ReadDevType.ZWJ_B3500)
                    {
                        if (menuItem != null) menuItem.ToolTipText = Resource.pleaseUpdateZwj;
                        return false;
                    }
                    if (!Common.WorkType.AllowReservePause(chlNow.WorkTypee))
                    {
                        if (menuItem != null) menuItem.ToolTipText = Resource.workTypeCanNotReservePause;
                        return false;
                    }
                    if (!IsLanguageValid(client, chlNow, sysConfig.Language))
                    {
                        if (menuItem != null) menuItem.ToolTipText = Resource.noLanguagePopedom;
                        return false;
                    }
                }
                // Unlike the enable, cancel and clear gates, no pause state is consulted, so a
                // channel that already has a reserve pause still passes.
                if (menuItem != null) menuItem.ToolTipText = string.Empty;
                return true;
            }
            catch (System.Exception err)
            {
                if (menuItem != null) menuItem.ToolTipText = err.Message;
                LogFile.LogErr(string.Format(" {0}", err.ToString()));
                return false;
            }
        }
        internal static bool OnMenuReservePauseClearOpening(SysConfigParam sysConfig, Client client, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            try
            {
                // Clearing a reserve pause starts with the same selection and ReservePause checks
                // as setting one.
                if (listChl.Count <= 0)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.selectChlNull;
                    return false;
                }
                if (!Allow(client, UserManager.type.ReservePause, listChl[0]))
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.noPopedom;
                    return false;
                }
                // Like the pre-time cancel, clearing is enabled when at least one selected channel
                // has a reserved pause, but this checks HaveReservePause, not
                // HaveReservePausePreTime.
                var IsAll = false;
                foreach (var chlNow in listChl)
                {
                    // The per-channel checks run in the same order as in the other reserve-pause
                    // gates, so a mixed selection fails with the same reason here as there.
                    if (chlNow.Locked)
                    {
                        if (menuItem != null) menuItem.ToolTipText = Resource.chlLocked;
                        return false;
                    }
                    if (chlNow.DevType < Common.ReadDevType.ZWJ_B3500)
                    {
                        if (menuItem != null) menuItem.ToolTipText = Resource.pleaseUpdateZwj;
                        return false;
                    }
                    if (!Common.WorkType.AllowReservePause(chlNow.WorkTypee))
                    {
                        if (menuItem != null) menuItem.ToolTipText = Resource.workTypeCanNotReservePause;
                        return false;
                    }
                    if (!IsLanguageValid(client, chlNow, sysConfig.Language))
                    {
                        if (menuItem != null) menuItem.ToolTipText = Resource.noLanguagePopedom;
                        return false;
                    }
                    if (chlNow.HaveReservePause)
                    {
                        IsAll = true;
                    }
                }
                // With every channel passing but none holding a reserve pause, the item is
                // disabled with noReservePauseCurrChl, distinct from the pre-time message used by
                // the two pre-time gates.
                if (!IsAll)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.noReservePauseCurrChl;
                    return false;
                }
                if (menuItem != null) menuItem.ToolTipText = string.Empty;
                return true;
            }
            catch (System.Exception err)
            {
                if (menuItem != null) menuItem.ToolTipText = err.Message;
                LogFile.LogErr(string.Format(" {0}", err.ToString()));
                return false;
            }
        }
        //绑定发送通用DBC
        internal static bool OnMenuSendDbcGeneralOpening(SysConfigParam sysConfig, Client client, Channel currChl, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            // Each wrapper differs only in the right it hands to the shared BMS gate; device
            // capability, server capability, channel checks and tooltips are the same for all of
            // them.
            return OnMenuBmsOpening(sysConfig, client, currChl, listChl, UserManager.type.SendDbcGeneral, menuItem);
        }
        internal static bool OnMenuAllSendBinOpening(SysConfigParam sysConfig, Client client, Channel currChl, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            // AllSendBin also goes through OnMenuOpening, so the selection is still limited to at
            // most one channel.
            return OnMenuBmsOpening(sysConfig, client, currChl, listChl, UserManager.type.AllSendBin, menuItem);
        }
        //绑定 rs485
        internal static bool OnMenuSendRs485BinOpening(SysConfigParam sysConfig, Client client, Channel currChl, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            // RS485 sending needs the same device and server capabilities as DBC sending, with
            // SendRs485Bin as the right.
            return OnMenuBmsOpening(sysConfig, client, currChl, listChl, UserManager.type.SendRs485Bin, menuItem);
        }
        internal static bool OnMenuSendBmsDataFrameOpening(SysConfigParam sysConfig, Client client, Channel currChl, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            // Sending BMS data frames is gated the same way, with its own SendBmsDataFrame right.
            return OnMenuBmsOpening(sysConfig, client, currChl, listChl, UserManager.type.SendBmsDataFrame, menuItem);
        }
        internal static bool OnMenuStopBmsDataFrameOpening(SysConfigParam sysConfig, Client client, Channel currChl, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            // Stopping is gated by the same device and server capabilities as sending, so on a
            // server without them the stop item is disabled too.
            return OnMenuBmsOpening(sysConfig, client, currChl, listChl, UserManager.type.StopBmsDataFrame, menuItem);
        }
        internal static bool OnMenuStopSendDbcOpening(SysConfigParam sysConfig, Client client, Channel currChl, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            // The stop-DBC right is separate from the send-DBC right, so a user may be allowed to
            // send but not stop, or the reverse.
            return OnMenuBmsOpening(sysConfig, client, currChl, listChl, UserManager.type.StopSendDbc, menuItem);
        }
        internal static bool OnMenuStopSendRs485Opening(SysConfigParam sysConfig, Client client, Channel currChl, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            // Stopping RS485 goes through the same chain with the StopSendRs485 right.
            return OnMenuBmsOpening(sysConfig, client, currChl, listChl, UserManager.type.StopSendRs485, menuItem);
        }
        internal static bool OnMenuAllStopBmsOpening(SysConfigParam sysConfig, Client client, Channel currChl, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            // AllStopBms is one more right routed through the shared gate; it adds no check of its
            // own.
            return OnMenuBmsOpening(sysConfig, client, currChl, listChl, UserManager.type.AllStopBms, menuItem);
        }
        /// <summary>
        /// Shared gate for BMS, DBC, RS485 and Smbus actions. Device and server capability are
        /// checked before the permission, and the general single-channel checks in OnMenuOpening
        /// run last, so the tooltip shows the first failing reason in that order.
        /// </summary>
        private static bool OnMenuBmsOpening(SysConfigParam sysConfig, Client client, Channel currChl, List<Channel> listChl, UserManager.type t, ToolStripMenuItem menuItem = null)
        {
            try
            {
                // currChl is dereferenced here before OnMenuOpening's null check, so a null
                // current channel lands in the catch and shows the exception message instead of
                // selectChlNull.
                var dev = client.LookForDev(currChl.DevType,currChl.DevID);
                // A device that is not found passes this check; only a found device that lacks the
                // interval capability is rejected.
                if (dev != null && dev.EnableBmsCommTimeAdjacentInterval == false)
                {
                    // The device tooltip reuses pleaseUpdateZwj, the same text the reserve-pause
                    // gates show for older device types.
                    if (menuItem != null) menuItem.ToolTipText = Resource.pleaseUpdateZwj;
                    return false;
                }
                // The server must support both BMS data bins and the adjacent-interval timing;
                // each missing capability gives its own tooltip.
                if (!client.AllowUpgradeBmsDataBin)
                {
                    // Reached only when the device passed or was not found; a server without BMS
                    // data-bin support gives SvrNotEnableBmsBit.
                    if (menuItem != null) menuItem.ToolTipText = Resource.SvrNotEnableBmsBit;
                    return false;
                }
                if (!client.AllowUpgradeBmsCommTimeAdjacentInterval)
                {
                    // A server that supports the data bin but not the adjacent-interval timing
                    // gets the general upgrade prompt instead.
                    if (menuItem != null) menuItem.ToolTipText = Resource.pleaseUpgradeSvr;
                    return false;
                }
                // Permission is checked against currChl, the channel under the action, not the
                // first selected channel as in the list-based gates.
                if (!Allow(client, t, currChl))
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.noPopedom;
                    return false;
                }
                // On this path the tooltip is left to OnMenuOpening, which clears it on success or
                // sets its own reason; exceptions thrown inside it are caught there.
                return OnMenuOpening(sysConfig, client, currChl, listChl, menuItem);
            }
            catch (System.Exception err)
            {
                if (menuItem != null) menuItem.ToolTipText = err.Message;
                LogFile.LogErr(string.Format(" {0}", err.ToString()));
                return false;
            }
        }
        /// <summary>
        /// Gate for actions on one online, unlocked channel. currChl is the channel under the
        /// action, and listChl only limits the selection to at most one channel.
        /// </summary>
        internal static bool OnMenuOpening(SysConfigParam sysConfig, Client client, Channel currChl, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            try
            {
                // A null currChl is the no-channel case for this gate; listChl is not checked for
                // emptiness, only for size.
                if (currChl == null)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.selectChlNull;
                    return false;
                }
                // Offline is checked before locked, so a channel that is both shows chlOffline.
                if (!currChl.IsOnline)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.chlOffline;
                    return false;
                }
                if (currChl.Locked)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.chlLocked;
                    return false;
                }
                // An empty listChl passes here; only selections of two or more channels are
                // refused.
                if (listChl.Count > 1)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.CannotSelectMultipleChannels;
                    return false;
                }
                // Language is checked last, so its tooltip appears only for a single online,
                // unlocked channel.
                if (!IsLanguageValid(client, currChl, sysConfig.Language))
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.noLanguagePopedom;
                    return false;
                }
                if (menuItem != null) menuItem.ToolTipText = string.Empty;
                // Success means one online, unlocked channel with a valid language and no second
                // channel selected.
                return true;
            }
            catch (System.Exception err)
            {
                if (menuItem != null) menuItem.ToolTipText = err.Message;
                LogFile.LogErr(string.Format(" {0}", err.ToString()));
                return false;
            }
        }
        //绑定通用设定
        internal static bool OnMenuCommonSet(SysConfigParam sysConfig, Client client, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            try
            {
                // Common settings do not depend on the selection; the permission is checked with a
                // null channel.
                if (!Allow(client, UserManager.type.CommonSet, null))
                {
                    // listChl is not read, so the item's state depends only on the client's
                    // CommonSet right and never on the selection.
                    if (menuItem != null) menuItem.ToolTipText = Resource.noPopedom;
                    return false;
                }
                if (menuItem != null) menuItem.ToolTipText = string.Empty;
                return true;
            }
            catch (System.Exception err)
            {
                if (menuItem != null) menuItem.ToolTipText = err.Message;
                LogFile.LogErr(string.Format(" {0}", err.ToString()));
                return false;
            }
        }
        //历史数据
        internal static bool OnMenuBinDataHistoryOpening(SysConfigParam sysConfig, Client client, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            try
            {
                // A selection is required even though the permission below is checked without a
                // channel.
                if (listChl.Count <= 0)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.selectChlNull;
                    return false;
                }
                // The null channel passes no selected channel to Allow, so the BinDataHistory
                // right is checked without reference to the selection.
                if (!Allow(client, UserManager.type.BinDataHistory, null))
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.noPopedom;
                    return false;
                }
                if (menuItem != null) menuItem.ToolTipText = string.Empty;
                return true;
            }
            catch (System.Exception err)
            {
                if (menuItem != null) menuItem.ToolTipText = err.Message;
                LogFile.LogErr(string.Format(" {0}", err.ToString()));
                return false;
            }
        }
        //绑定发送Smbus
        internal static bool OnMenuSendSmbusBinOpening(SysConfigParam sysConfig, Client client, Channel currChl, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            // Smbus sending shares the BMS gate, so it needs the same device interval capability
            // and server support as the DBC and RS485 items.
            return OnMenuBmsOpening(sysConfig, client, currChl, listChl, UserManager.type.SendSmbusBin, menuItem);
        }
        //绑定 stop Smbus
        internal static bool OnMenuStopSendSmbusOpening(SysConfigParam sysConfig, Client client, Channel currChl, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            // Stopping Smbus uses its own StopSendSmbus right but otherwise fails and passes
            // exactly as sending does.
            return OnMenuBmsOpening(sysConfig, client, currChl, listChl, UserManager.type.StopSendSmbus, menuItem);
        }
    }
}
