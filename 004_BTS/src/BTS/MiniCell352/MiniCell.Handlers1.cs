/*
 * Context-menu handlers of the MiniCell form, each acting on the fixtures that LookForSelectedFixs
 * returns or on the output box the menu was opened on. The menus cover bed, vacuum and
 * slight-pressure control, the leak and calibration windows, tray handling, storage locks, line
 * mode and stage, and the channel check. Handlers that reach a remote service copy the selection
 * into a list and log one output line per fixture on the window's thread. The calls themselves
 * then run on a background thread, which logs any exception instead of letting it end the process.
 * Every dialog is modal, and leaving it with anything but OK changes nothing.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using AutoLine;
using Common;
using Common.AutoLinePlusConfig;
using Common.Log;

namespace BTS.MiniCell352
{
    public partial class MiniCell : Form, ILogInfo
    {
        #region 系统输出区右键菜单

        /// <summary>
        /// The output menu serves every output box; the box it was opened on is its source
        /// control.
        /// </summary>
        private RichTextBox OutputMenuSource()
        {
            // The `as` cast gives null when the menu was not opened over a RichTextBox, so callers
            // must be ready for a null box.
            return contextMenuOutput.SourceControl as RichTextBox;
        }

        private void MenuItemOutputCopy_Click(object sender, EventArgs e)
        {
            // Copy is called only on a real box; a null source makes the item do nothing.
            RichTextBox richTextBox = OutputMenuSource();
            if (richTextBox == null)
            {
                return;
            }
            richTextBox.Copy();
        }

        private void MenuItemOutputClear_Click(object sender, EventArgs e)
        {
            // The source box is passed on as found, null included; ClearOutput and ViewHistoryLog
            // decide what a null box means.
            ClearOutput(OutputMenuSource());
        }

        private void MenuItemViewHistoryLog_Click(object sender, EventArgs e)
        {
            ViewHistoryLog(OutputMenuSource());
        }

        #endregion

        #region 压床、真空、微正压

        /// <summary>
        /// The TFE bed menu shares this handler with the bed menu; its own item opens the TFE
        /// floor, every other one the 3PT bed of the selected fixtures.
        /// </summary>
        private void MenuItemOpenBed_Click(object sender, EventArgs e)
        {
            // Reference comparison with the menu item: only the TFE item itself takes this branch,
            // and every other sender falls through to the 3PT bed.
            if (sender == MenuItemOpenBedTFE)
            {
                OpenTFEBed();
                return;
            }
            Open3PTBed();
        }

        private void MenuItemCloseBed_Click(object sender, EventArgs e)
        {
            if (sender == MenuItemCloseBedTFE)
            {
                CloseTFEBed();
                return;
            }
            Close3PTBed();
        }

        private void MenuItemOpenHighVacuum_Click(object sender, EventArgs e)
        {
            // Open and close items differ only in the fourth argument (true opens, false closes);
            // the item caption text goes along as the label.
            Send3PTBedCtrl(Device.PlcLY3PTItem.type.HIGH_VACUUM_OPEN, PlcStatus.CtrlType.HIGH, "高真空", true, true);
        }

        private void MenuItemCloseHighVacuum_Click(object sender, EventArgs e)
        {
            Send3PTBedCtrl(Device.PlcLY3PTItem.type.HIGH_VACUUM_OPEN, PlcStatus.CtrlType.HIGH, "高真空", false, true);
        }

        private void MenuItemOpenLowVacuum_Click(object sender, EventArgs e)
        {
            Send3PTBedCtrl(Device.PlcLY3PTItem.type.LOW_VACUUM_OPEN, PlcStatus.CtrlType.LOW, "低真空", true, true);
        }

        private void MenuItemCloseLowVacuum_Click(object sender, EventArgs e)
        {
            Send3PTBedCtrl(Device.PlcLY3PTItem.type.LOW_VACUUM_OPEN, PlcStatus.CtrlType.LOW, "低真空", false, true);
        }

        private void MenuItemOpenSlight_Click(object sender, EventArgs e)
        {
            Send3PTBedCtrl(Device.PlcLY3PTItem.type.SLIGHT_VACUUM_OPEN, PlcStatus.CtrlType.POSITIVE_P, "微正压", true, true);
        }

        private void MenuItemCloseSlight_Click(object sender, EventArgs e)
        {
            Send3PTBedCtrl(Device.PlcLY3PTItem.type.SLIGHT_VACUUM_OPEN, PlcStatus.CtrlType.POSITIVE_P, "微正压", false, true);
        }

        /// <summary>
        /// The Left items pass the same arguments as the unsuffixed items above, with the last
        /// argument true, so each pair does the same thing.
        /// </summary>
        private void MenuItemOpenHighVacuumLeft_Click(object sender, EventArgs e)
        {
            Send3PTBedCtrl(Device.PlcLY3PTItem.type.HIGH_VACUUM_OPEN, PlcStatus.CtrlType.HIGH, "高真空", true, true);
        }

        private void MenuItemCloseHighVacuumLeft_Click(object sender, EventArgs e)
        {
            Send3PTBedCtrl(Device.PlcLY3PTItem.type.HIGH_VACUUM_OPEN, PlcStatus.CtrlType.HIGH, "高真空", false, true);
        }

        private void MenuItemOpenLowVacuumLeft_Click(object sender, EventArgs e)
        {
            Send3PTBedCtrl(Device.PlcLY3PTItem.type.LOW_VACUUM_OPEN, PlcStatus.CtrlType.LOW, "低真空", true, true);
        }

        private void MenuItemCloseLowVacuumLeft_Click(object sender, EventArgs e)
        {
            Send3PTBedCtrl(Device.PlcLY3PTItem.type.LOW_VACUUM_OPEN, PlcStatus.CtrlType.LOW, "低真空", false, true);
        }

        private void MenuItemOpenSlightLeft_Click(object sender, EventArgs e)
        {
            Send3PTBedCtrl(Device.PlcLY3PTItem.type.SLIGHT_VACUUM_OPEN, PlcStatus.CtrlType.POSITIVE_P, "微正压", true, true);
        }

        private void MenuItemCloseSlightLeft_Click(object sender, EventArgs e)
        {
            Send3PTBedCtrl(Device.PlcLY3PTItem.type.SLIGHT_VACUUM_OPEN, PlcStatus.CtrlType.POSITIVE_P, "微正压", false, true);
        }

        /// <summary>
        /// The Right items differ from the Left ones only in their last argument, which is false
        /// here.
        /// </summary>
        private void MenuItemOpenHighVacuumRight_Click(object sender, EventArgs e)
        {
            Send3PTBedCtrl(Device.PlcLY3PTItem.type.HIGH_VACUUM_OPEN, PlcStatus.CtrlType.HIGH, "高真空", true, false);
        }

        private void MenuItemCloseHighVacuumRight_Click(object sender, EventArgs e)
        {
            Send3PTBedCtrl(Device.PlcLY3PTItem.type.HIGH_VACUUM_OPEN, PlcStatus.CtrlType.HIGH, "高真空", false, false);
        }

        private void MenuItemOpenLowVacuumRight_Click(object sender, EventArgs e)
        {
            Send3PTBedCtrl(Device.PlcLY3PTItem.type.LOW_VACUUM_OPEN, PlcStatus.CtrlType.LOW, "低真空", true, false);
        }

        private void MenuItemCloseLowVacuumRight_Click(object sender, EventArgs e)
        {
            Send3PTBedCtrl(Device.PlcLY3PTItem.type.LOW_VACUUM_OPEN, PlcStatus.CtrlType.LOW, "低真空", false, false);
        }

        private void MenuItemOpenSlightRight_Click(object sender, EventArgs e)
        {
            Send3PTBedCtrl(Device.PlcLY3PTItem.type.SLIGHT_VACUUM_OPEN, PlcStatus.CtrlType.POSITIVE_P, "微正压", true, false);
        }

        private void MenuItemCloseSlightRight_Click(object sender, EventArgs e)
        {
            Send3PTBedCtrl(Device.PlcLY3PTItem.type.SLIGHT_VACUUM_OPEN, PlcStatus.CtrlType.POSITIVE_P, "微正压", false, false);
        }

        /// <summary>
        /// The TFE items use only the control type, label and open flag; they carry no PLC item
        /// type and no left/right argument.
        /// </summary>
        private void MenuItemOpenHighVacuumTFE_Click(object sender, EventArgs e)
        {
            SendTFEBedCtrl(PlcStatus.CtrlType.HIGH, "高真空", true);
        }

        private void MenuItemCloseHighVacuumTFE_Click(object sender, EventArgs e)
        {
            SendTFEBedCtrl(PlcStatus.CtrlType.HIGH, "高真空", false);
        }

        private void MenuItemOpenLowVacuumTFE_Click(object sender, EventArgs e)
        {
            SendTFEBedCtrl(PlcStatus.CtrlType.LOW, "低真空", true);
        }

        private void MenuItemCloseLowVacuumTFE_Click(object sender, EventArgs e)
        {
            SendTFEBedCtrl(PlcStatus.CtrlType.LOW, "低真空", false);
        }

        private void MenuItemOpenSlightTFE_Click(object sender, EventArgs e)
        {
            SendTFEBedCtrl(PlcStatus.CtrlType.POSITIVE_P, "微正压", true);
        }

        private void MenuItemCloseSlightTFE_Click(object sender, EventArgs e)
        {
            SendTFEBedCtrl(PlcStatus.CtrlType.POSITIVE_P, "微正压", false);
        }

        #endregion

        #region 测堵、测漏、负压校准

        private void MenuItemViewBlockUp_Click(object sender, EventArgs e)
        {
            // Each selected fixture's window is shown in turn, so selecting several fixtures
            // brings up several windows.
            foreach (FixtureStatus fix in LookForSelectedFixs())
            {
                Interface.LeakRate.BlockUp blockUp = fix.BlockUpWnd;
                // A fixture without a window is skipped silently.
                if (blockUp != null)
                {
                    // Show does nothing visible for a window that is already open, so Activate
                    // follows it to bring that window to the front.
                    blockUp.Show();
                    blockUp.Activate();
                }
            }
        }

        private void MenuItemViewLeakRate_Click(object sender, EventArgs e)
        {
            foreach (FixtureStatus fix in LookForSelectedFixs())
            {
                Interface.LeakRate.LeakRate leakRate = fix.LeakRateWnd;
                if (leakRate != null)
                {
                    leakRate.Show();
                    leakRate.Activate();
                }
            }
        }

        private void MenuItemViewNegativePressCali_Click(object sender, EventArgs e)
        {
            foreach (FixtureStatus fix in LookForSelectedFixs())
            {
                NegaPressCali negaPressCali = fix.NegaPressCaliWnd;
                if (negaPressCali != null)
                {
                    negaPressCali.Show();
                    negaPressCali.Activate();
                }
            }
        }

        /// <summary>
        /// 预约负压校准工装: asks FTS for the negative-pressure calibration tooling ("pressure",
        /// the tray type the line reports for it) at each selected fixture's locations. The
        /// request goes over HTTP, so it runs off the window's thread; the engine reports the
        /// answer.
        /// </summary>
        private void MenuItemOrderNegaPress_Click(object sender, EventArgs e)
        {
            // The selection is read once on the window's thread; the worker uses this same list
            // after the handler has returned.
            List<FixtureStatus> listFix = LookForSelectedFixs();
            foreach (FixtureStatus fix in listFix)
            {
                // The log line is written before the request starts, so it appears even when the
                // request later fails.
                OutPut(fix.FixtureID, MenuItemOrderNegaPress.Text, Leaver.Info);
            }
            // Requests are sent one fixture after another. An exception stops the loop, so
            // fixtures after the failing one get no request, and the error is only logged.
            Thread thread = new Thread(() =>
            {
                try
                {
                    foreach (FixtureStatus fix in listFix)
                    {
                        _autoLine.FTSApplyToolsByLocation(fix, "pressure");
                    }
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(ex.ToString());
                }
            });
            // As a background thread it does not keep the application alive if the window closes
            // while a request is still running.
            thread.IsBackground = true;
            thread.Start();
        }

        #endregion

        #region 托盘

        /// <summary>
        /// 复位蜂鸣器报警: stops the timeout alarm sound the engine started and lets the next
        /// timeout sound it again.
        /// </summary>
        private void MenuItemResetAlarm_Click(object sender, EventArgs e)
        {
            try
            {
                // The alarm is reset for the whole application, not per fixture, so it stops even
                // when no fixture is selected.
                global::common.CommonAlarmVoice.Instance.SetAlarm(false, global::common.CommonAlarmVoice.DefaultPath);
                // The running flag is cleared after the sound is turned off, so it does not stay
                // set when the call above throws.
                global::common.CommonAlarmVoice.Instance.bRunning = false;
                // The loop only writes a log line for each selected fixture; it sends nothing to
                // them.
                foreach (FixtureStatus fix in LookForSelectedFixs())
                {
                    OutPut(fix.FixtureID, MenuItemResetAlarm.Text, Leaver.Info);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 输入托盘条码: the tray code and retest flag go to the fixture and to the ini keys the
        /// engine reads them back from (TrayCode{n}, Retest{n} "Yes"/"No").
        /// </summary>
        private void MenuItemTrayCode_Click(object sender, EventArgs e)
        {
            // Only the first selected fixture is edited, even when several are selected.
            List<FixtureStatus> listFix = LookForSelectedFixs();
            if (listFix.Count == 0)
            {
                return;
            }
            // The dialog opens with the fixture's current code and retest flag, so pressing OK
            // without any edits writes them back unchanged.
            FixtureStatus fix = listFix[0];
            InputTrayCode wnd = new InputTrayCode(_sysConfig);
            wnd.Client = Client;
            wnd.TrayCode = fix.TrayCode;
            wnd.Retest = fix.Retest;
            // On Cancel the fixture and the ini file keep their old values.
            if (wnd.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // The fixture is updated before the ini write. For fixture 3 with retest set, the keys
            // are TrayCode3 and Retest3 = "Yes".
            fix.TrayCode = wnd.TrayCode;
            fix.Retest = wnd.Retest;
            _autoLine.WriteIni(string.Format("TrayCode{0}", fix.FixtureID), fix.TrayCode);
            _autoLine.WriteIni(string.Format("Retest{0}", fix.FixtureID), fix.Retest ? "Yes" : "No");
            OutPut(fix.FixtureID, string.Format("{0}:{1}", Common.Resource.Resource.TrayCode, fix.TrayCode), Leaver.Info);
        }

        /// <summary>
        /// 放料完成: marks the tray placed, as the engine does when the logistics location reports
        /// it.
        /// </summary>
        private void MenuItemTrayFinish_Click(object sender, EventArgs e)
        {
            // The flag is set with no check of the fixture's state, and the change is only logged.
            foreach (FixtureStatus fix in LookForSelectedFixs())
            {
                fix.PutTryFinish = true;
                OutPut(fix.FixtureID, Common.Resource.Resource.RunProgress0Send1, Leaver.Info);
            }
        }

        /// <summary>
        /// 强制出盘: sends the tray-out request again, whatever the earlier request gave. The
        /// request goes to the dispatch service, so it runs off the window's thread.
        /// </summary>
        private void MenuItemTrayOut_Click(object sender, EventArgs e)
        {
            // The selection is copied before the thread starts so that the worker sees the
            // fixtures chosen when the item was clicked.
            List<FixtureStatus> listFix = LookForSelectedFixs();
            foreach (FixtureStatus fix in listFix)
            {
                OutPut(fix.FixtureID, MenuItemTrayOut.Text, Leaver.Info);
            }
            Thread thread = new Thread(() =>
            {
                try
                {
                    foreach (FixtureStatus fix in listFix)
                    {
                        // The success flag is cleared first so that an earlier success does not
                        // stand for this request.
                        fix.SendOutputTraySuccess = false;
                        // Fixtures are handled one after another. An exception stops the loop, so
                        // the fixtures after the failing one are not sent.
                        _autoLine.RunProCaliFinish(fix);
                    }
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(ex.ToString());
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        #endregion

        #region 库位锁定

        /// <summary>
        /// Changes the storage lock of the selected fixtures after the location-lock password
        /// check. A lock asks for its reason; unlocking needs none. FTS is asked over HTTP, so
        /// the change runs off the window's thread and the engine reports its result.
        /// </summary>
        private void SetSelectedLocationLock(AutoLine.AutoLine.eLockStatus lockStatus)
        {
            // The selection is checked before the password, so with no fixture selected no
            // password prompt appears.
            List<FixtureStatus> listFix = LookForSelectedFixs();
            if (listFix.Count == 0)
            {
                return;
            }
            // The location-lock password check comes before the reason prompt; failing it aborts
            // without logging anything.
            if (!CheckLocationLock())
            {
                return;
            }
            string strLockReason = string.Empty;
            // Every status except unLock needs a reason. Cancelling the reason dialog aborts the
            // change for all selected fixtures.
            if (lockStatus != AutoLine.AutoLine.eLockStatus.unLock)
            {
                CommonCtrl.TextBoxWndEx wnd = new CommonCtrl.TextBoxWndEx(Common.Resource.Resource.LockReason);
                if (wnd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // For unLock the reason stays an empty string, and that empty string is what
                // RunSetLocationLock receives.
                strLockReason = wnd.strContent;
            }
            foreach (FixtureStatus fix in listFix)
            {
                OutPut(fix.FixtureID, AutoLine.AutoLine.LockText(lockStatus), Leaver.Info);
            }
            // lockStatus and strLockReason are captured by the lambda and stay fixed for every
            // fixture in the list.
            Thread thread = new Thread(() =>
            {
                try
                {
                    foreach (FixtureStatus fix in listFix)
                    {
                        // Requests go out in selection order. An exception stops the loop, so
                        // later fixtures keep their old lock.
                        _autoLine.RunSetLocationLock(fix, lockStatus, strLockReason);
                    }
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(ex.ToString());
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        private void MenuItemUnlock_Click(object sender, EventArgs e)
        {
            SetSelectedLocationLock(AutoLine.AutoLine.eLockStatus.unLock);
        }

        private void MenuItemInLock_Click(object sender, EventArgs e)
        {
            SetSelectedLocationLock(AutoLine.AutoLine.eLockStatus.inLock);
        }

        private void MenuItemOutLock_Click(object sender, EventArgs e)
        {
            SetSelectedLocationLock(AutoLine.AutoLine.eLockStatus.outLock);
        }

        private void MenuItemOutInLock_Click(object sender, EventArgs e)
        {
            SetSelectedLocationLock(AutoLine.AutoLine.eLockStatus.outInLock);
        }

        /// <summary>
        /// 异常出库: the tray-out notice goes to FTS as an abnormal move.
        /// </summary>
        private void MenuItemAbnromalOut_Click(object sender, EventArgs e)
        {
            // This runs on the window's thread with no password check or confirmation, for each
            // selected fixture.
            foreach (FixtureStatus fix in LookForSelectedFixs())
            {
                // The abnormal flag is set before the notice starts for the fixture.
                fix.SendAbnormalOutput = true;
                OutPut(fix.FixtureID, MenuItemAbnromalOut.Text, Leaver.Info);
                _autoLine.RunNoticeOutputTrayThread(fix);
            }
        }

        #endregion

        #region 产线模式、产线状态

        /// <summary>
        /// 产线模式: each selected fixture switches between production and debug, after the
        /// change-mode password check unless switching needs no password.
        /// </summary>
        private void MenuItemlineMode_Click(object sender, EventArgs e)
        {
            List<FixtureStatus> listFix = LookForSelectedFixs();
            if (listFix.Count == 0)
            {
                return;
            }
            // The logged-in user's name is the default; it is replaced only when a password check
            // takes place.
            string strUserName = StrChg.ByteToStr(Client.UserInfo.User, true);
            // With SwitchNoPasswd set, no dialog appears and the current user is logged as the one
            // who switched.
            if (!_sysConfig.sysSet.SwitchNoPasswd)
            {
                UserLogin login = new UserLogin(Client, strUserName, UserLogin.type.CheckPwd, _sysConfig);
                login.PopedomTypeList.Add(UserManager.type.ChangeMode);
                if (login.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // The name comes from the login dialog, so the log records whoever entered the
                // password, who may not be the logged-in user.
                strUserName = login.UserName;
            }
            foreach (FixtureStatus fix in listFix)
            {
                // Toggle per fixture: production becomes debug, and any other mode becomes
                // production. A selection holding one production fixture and one debug fixture
                // therefore swaps both.
                FixtureStatus.Mode mode = FixtureStatus.Mode.production;
                if (fix.Modee == FixtureStatus.Mode.production)
                {
                    mode = FixtureStatus.Mode.debug;
                }
                OutPut(fix.FixtureID, string.Format(Common.Resource.Resource2.UserTheModeIsSwitchedToTheProductionLine, strUserName, FixtureStatus.Text(mode)), Leaver.Info);
                _autoLine.SetFixProductMode(fix.FixtureID, mode);
            }
            // The grid is repainted so that the mode columns show the new values.
            dataGridViewFixtureStatus.Invalidate();
        }

        /// <summary>
        /// 产线状态: the status window offers the start mode's stages for the selected fixtures;
        /// the chosen stage is saved for each of them.
        /// </summary>
        private void MenuItempLineState_Click(object sender, EventArgs e)
        {
            List<FixtureStatus> listFix = LookForSelectedFixs();
            if (listFix.Count == 0)
            {
                return;
            }
            // The dialog is seeded from the first selected fixture's stage and ID, but the stage
            // chosen in it is saved for every selected fixture.
            CustomStatus wnd = new CustomStatus(_sysConfig);
            wnd.Client = Client;
            wnd.StartMode = _sysConfig.sysSet.StartModee;
            wnd.CurrProgress = listFix[0].Progres;
            wnd.FixID = listFix[0].FixtureID;
            wnd.ListFixStatus = listFix;
            wnd.AutoLinee = _autoLine;
            wnd.Config = _autoLine.Config;
            if (wnd.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // A blank user from the dialog falls back to the logged-in user's name.
            string strUserName = wnd.User;
            if (string.IsNullOrWhiteSpace(strUserName))
            {
                strUserName = StrChg.ByteToStr(Client.UserInfo.User, true);
            }
            foreach (FixtureStatus fix in listFix)
            {
                // The query name and export count from the dialog are copied to every selected
                // fixture before its stage is saved.
                fix.QueryFormationName = wnd.QueryFormationName;
                fix.ExportDataNum = wnd.ExportDataNum;
                // fix.Progres is read here, before SaveProgress is called, so the message shows
                // the old stage next to the new one; RunOnce only picks the wording of the
                // message.
                OutPut(fix.FixtureID, string.Format(Common.Resource.ResourceN.UserTheSwitchingStateOfTheSwitchingFromTheProductionLineToEnforcement,
                    strUserName, FixtureStatus.Text(fix.Progres), FixtureStatus.Text(wnd.CurrProgress),
                    (wnd.RunOnce ? Common.Resource.Resource.And1 : Common.Resource.Resource.Not)), Leaver.Info);
                // Each fixture's stage goes through the engine's SaveProgress rather than being
                // set on the fixture here.
                _autoLine.SaveProgress(fix, wnd.CurrProgress);
            }
            dataGridViewFixtureStatus.Invalidate();
        }

        #endregion

        #region 通道点检

        /// <summary>
        /// 通道交叉自动点检: the channel check window opens on the selected fixture and starts
        /// the check itself.
        /// </summary>
        private void MenuItemChlCheck_Click(object sender, EventArgs e)
        {
            List<FixtureStatus> listFix = LookForSelectedFixs();
            if (listFix.Count == 0)
            {
                return;
            }
            // Only the first selected fixture is checked; its ID is passed minus one, so fixture 5
            // gives 4. The call blocks until the modal window closes.
            BTS.CalveBex.ChlCheck wnd = new BTS.CalveBex.ChlCheck(_autoLine, listFix[0].FixtureID - 1, true);
            wnd.ShowDialog();
        }

        #endregion
    }
}
