/*
 * Maps the rows of the fixture grid to fixture records and answers the grid's cell-value requests
 * for each line layout, turning PLC status bits, pressures and fixture fields into text and a
 * normal, warning or offline style. Most cell handlers map a grid row to a fixture index with
 * RowIndexToFixIndex, and the bit handlers share one pattern in which the online check of the
 * fixture is applied last, so an offline fixture always wins over its bit. Engine events arrive
 * off the window's thread and are marshalled with BeginInvoke, or with Invoke where the engine
 * must wait for the operator's answer. Upgrade windows live in one shared list that the reserve,
 * view, tip, clear and dispose checks all read. ResetFixture must run after the display list is
 * loaded, because column visibility is read from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AutoLine;
using Common;

namespace BTS.MiniCell352
{
    /// <summary>
    /// The members the other MiniCell files call and no file of the class declares: the grid-row to
    /// fixture mapping, the selected fixtures, the upgrade tip and the members MainFrame calls.
    /// </summary>
    public partial class MiniCell : Form, Common.AutoLinePlusConfig.ILogInfo
    {
        /// <summary>
        /// Converts a grid row to a zero-based fixture index (an index into ListFixStatus). With one
        /// controller feeding several fixtures, each row is a fixture and the rows start at the first
        /// fixture of device StartDevID; otherwise each row is a device and DevCountEachFixture
        /// devices make one fixture.
        /// </summary>
        private int RowIndexToFixIndex(int nRowIndex)
        {
            // A Plus line keeps an explicit row-to-fixture mapping, so none of the arithmetic
            // below applies to it. The mapping's FixID is 1-based, and subtracting 1 turns it into
            // an index into ListFixStatus.
            if (_isAutoLinePlus)
            {
                // The Plus grid has one row a fixture-device mapping.
                return AutoLineLogistics.Offer.GetDevFixID.DFPMore.GetFixDeviceMappingByDataGrid_nIndex(nRowIndex).FixID - 1;
            }
            if (_autoLine.Config.OneZwjSomeFix)
            {
                // The grid starts at device StartDevID, so the fixtures of the earlier devices are
                // skipped by an offset. For example, with StartDevID 3 and FixCountEachDev 4, row
                // 2 maps to 2 + 2 * 4 = 10, which is the eleventh fixture.
                return nRowIndex + (_autoLine.Config.StartDevID - 1) * _autoLine.Config.FixCountEachDev;
            }
            // Integer division groups consecutive device rows into one fixture. For example, with
            // DevCountEachFixture 2, rows 4 and 5 both give fixture index 2.
            return nRowIndex / _autoLine.Config.DevCountEachFixture;
        }

        /// <summary>
        /// The fixture slot of a grid row inside its PLC (the device whose PlcMiniCell holds the
        /// row's status bits). For example, with 4 fixtures per device, row 9 is slot 1.
        /// </summary>
        private int MiniCellRowIndexToFixIndexInPlc(int nRowIndex)
        {
            // Taking the modulo of the row gives the same slot as taking it of the fixture index.
            // The StartDevID offset is a whole multiple of FixCountEachDev, so for rows (r +
            // (StartDevID - 1) * F) % F equals r % F. For example, with 3 fixtures per device, row
            // 6 is slot 0 and row 7 is slot 1.
            return nRowIndex % _autoLine.Config.FixCountEachDev;
        }

        /// <summary>
        /// The fixtures of the selected cells of the fixture grid, each once, in fixture order.
        /// </summary>
        private List<FixtureStatus> LookForSelectedFixs()
        {
            List<FixtureStatus> listFix = new List<FixtureStatus>();
            foreach (DataGridViewCell cell in dataGridViewFixtureStatus.SelectedCells)
            {
                // A negative row index belongs to no data row, so it cannot map to a fixture.
                if (cell.RowIndex < 0)
                {
                    continue;
                }
                int nIndex = RowIndexToFixIndex(cell.RowIndex);
                // The mapping can point past the fixture list, for example on extra rows of a Plus
                // grid or after the configuration changes. Such cells are ignored rather than
                // indexed.
                if (nIndex < 0 || nIndex >= ListFixStatus.Count)
                {
                    continue;
                }
                FixtureStatus fix = ListFixStatus[nIndex];
                // Several selected cells of one row, or the device rows that share one fixture,
                // map to the same record. The Contains check keeps each fixture once.
                if (!listFix.Contains(fix))
                {
                    listFix.Add(fix);
                }
            }
            // SelectedCells follows the order in which cells were selected, not the row order.
            // Sorting by FixtureID gives callers such as SelectedDevIDs a stable order.
            listFix.Sort((a, b) => a.FixtureID.CompareTo(b.FixtureID));
            return listFix;
        }

        /// <summary>
        /// The text appended to a fixture's line status while one of its devices is in an upgrade
        /// window (reserved, upgrading, finished or failed); empty when none is.
        /// </summary>
        private string GetUpgradeTip(FixtureStatus fix)
        {
            // A tip is needed for every drawn row, so a missing engine or fixture yields an empty
            // tip instead of an exception.
            if (_autoLine == null || fix == null)
            {
                return string.Empty;
            }
            bool isReserve = false;
            bool isRun = false;
            bool isFinish = false;
            bool isFailed = false;
            // Only the engine's upgrade list is read here, not ListUpgradeWnd. Windows of both
            // upgrade kinds are checked against every device of the fixture.
            foreach (Form wnd in _autoLine.ListUpgrade)
            {
                if (wnd is Upgrade.ZwjUpdateAll)
                {
                    Upgrade.ZwjUpdateAll zwjWnd = (Upgrade.ZwjUpdateAll)wnd;
                    // A window counts only when at least one of its devices belongs to this
                    // fixture. Windows for other devices leave all four flags unchanged.
                    if (!zwjWnd.ListUpgradeZwj.Any(d => fix.ListDevID.Contains(d.DevID)))
                    {
                        continue;
                    }
                    // The flags are OR-ed across every matching window. For example, if one window
                    // of the fixture is waiting and another is running, both isReserve and isRun
                    // end up true, and the priority below shows running.
                    isReserve |= zwjWnd.Typee == Upgrade.ZwjUpdateAll.Type.reserveWait;
                    isRun |= zwjWnd.Typee == Upgrade.ZwjUpdateAll.Type.reserveRunning;
                    isFinish |= zwjWnd.Typee == Upgrade.ZwjUpdateAll.Type.reserveFinish;
                    // Failure is read from IsFailed, not from Typee. A window in any stage can
                    // therefore set isFailed next to one of the stage flags.
                    isFailed |= zwjWnd.IsFailed;
                }
                else if (wnd is Upgrade.XwjUpdateAll)
                {
                    Upgrade.XwjUpdateAll xwjWnd = (Upgrade.XwjUpdateAll)wnd;
                    if (!xwjWnd.SelectedDevIDs.Any(id => fix.ListDevID.Contains(id)))
                    {
                        continue;
                    }
                    isReserve |= xwjWnd.Typee == Upgrade.XwjUpdateAll.Type.reserveWait;
                    isRun |= xwjWnd.Typee == Upgrade.XwjUpdateAll.Type.reserveRunning;
                    isFinish |= xwjWnd.Typee == Upgrade.XwjUpdateAll.Type.reserveFinish;
                    isFailed |= xwjWnd.IsFailed;
                }
            }
            // The same order as the upgrade icon: running, reserved, failed, finished.
            if (isRun)
            {
                return "(正在升级)";
            }
            if (isReserve)
            {
                return "(预约升级)";
            }
            if (isFailed)
            {
                return "(升级失败)";
            }
            if (isFinish)
            {
                return "(升级完成)";
            }
            return string.Empty;
        }

        /// <summary>
        /// The MTW fixture label: its device and its 1-based place in the device ("2_3").
        /// </summary>
        public string GetMTWFixIDStr(int nFixID)
        {
            // Both parts come from the zero-based fixture index. For example, with nFixID 7 and
            // FixCountEachDev 4: (7 - 1) / 4 + 1 = 2 and (7 - 1) % 4 + 1 = 3.
            int devID = (nFixID - 1) / _autoLine.Config.FixCountEachDev + 1;
            int fixInDev = (nFixID - 1) % _autoLine.Config.FixCountEachDev + 1;
            return string.Format("{0}_{1}", devID, fixInDev);
        }

        /// <summary>
        /// Keeps the clamp state a fixture cell last showed (read by JudgeFixtureClampStatusByChlInfo).
        /// </summary>
        private void UpdateDictFixtureClampStatus(int nFixID, bool bClamp)
        {
            // The cell painters write the dictionary and JudgeFixtureClampStatusByChlInfo reads
            // it, possibly from another thread. Both take this same lock, so a read never overlaps
            // a write.
            lock (_dictFixtureClampStatus)
            {
                _dictFixtureClampStatus[nFixID] = bClamp;
            }
        }

        /// <summary>
        /// Whether the fixture of a channel was last seen clamped.
        /// </summary>
        public bool JudgeFixtureClampStatusByChlInfo(Common.Channel chl)
        {
            if (chl == null || _autoLine == null)
            {
                return false;
            }
            int nFixID = 0;
            // In these layouts the channel-to-fixture relation is taken from the fixture
            // configuration list instead of being computed from the device number.
            if (_autoLine.Config.OneZwjSomeFix || SystemSet.IsAutoLineChlConfigWholeFixture(_sysConfig.sysSet.StartModee))
            {
                // An exact match on device, unit and channel finds the configured fixture of that
                // channel.
                FixtureConfig fixCfg = _autoLine.Config.ListFixtureConfig.FirstOrDefault(f => f.DevID == chl.DevID && f.UnitID == chl.UnitID && f.ChlID == chl.ChlID);
                if (fixCfg == null)
                {
                    // When no entry matches the channel exactly, the first entry of the channel's
                    // device is used. All channels of a device then report that fixture.
                    fixCfg = _autoLine.Config.ListFixtureConfig.FirstOrDefault(f => f.DevID == chl.DevID);
                }
                if (fixCfg == null)
                {
                    return false;
                }
                // Config FixID values are used as they stand, as dictionary keys alongside the
                // 1-based value computed in the other branch.
                nFixID = fixCfg.FixID;
            }
            else
            {
                // GetFixID is offset by one here, so the key has the same 1-based form as the
                // config branch above.
                nFixID = _autoLine.Config.GetFixID(chl.DevID) + 1;
            }
            bool bClamp;
            lock (_dictFixtureClampStatus)
            {
                // A fixture that was never recorded counts as not clamped. It is never treated as
                // clamped until a cell has drawn it that way.
                if (!_dictFixtureClampStatus.TryGetValue(nFixID, out bClamp))
                {
                    return false;
                }
            }
            return bClamp;
        }

        /// <summary>
        /// The upgrade windows of the line: the engine's, or the plus line's.
        /// </summary>
        private List<Form> ListUpgradeWnd
        {
            get
            {
                // The property returns the owner's live list, not a copy. An Add through it
                // therefore changes the Plus line's or the engine's own list.
                if (_isAutoLinePlus)
                {
                    return _autoLinePlus._listUpgrade;
                }
                return _autoLine.ListUpgrade;
            }
        }

        /// <summary>
        /// Closes the upgrade windows still open (before the start mode changes).
        /// </summary>
        public void ClearUpgrade()
        {
            // The live list is held in a local because a property cannot be passed by ref.
            List<Form> listWnd = ListUpgradeWnd;
            new Upgrade.AppointmentUpgradeLogic().ClearUpgrade(ref listWnd);
        }

        /// <summary>
        /// Whether the window may go: not while an upgrade of the line waits or runs.
        /// </summary>
        public bool AllowDispose()
        {
            bool presenceUpgrade = false;
            // The Plus line reads OneZwjSomeFix from its own configuration singleton, because
            // _autoLine.Config belongs to the non-Plus engine.
            bool isOneZwjSomeFix = _isAutoLinePlus ? AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.OneZwjSomeFix : _autoLine.Config.OneZwjSomeFix;
            return new Upgrade.AppointmentUpgradeLogic().UpgradeAllowDispose(ListUpgradeWnd, isOneZwjSomeFix, ref presenceUpgrade);
        }

        #region 升级
        /// <summary>
        /// The devices of the selected fixtures (each once).
        /// </summary>
        private List<ushort> SelectedDevIDs()
        {
            // Device numbers are collected as ushort because both upgrade windows take a ushort
            // list.
            List<ushort> listDevID = new List<ushort>();
            foreach (FixtureStatus fix in LookForSelectedFixs())
            {
                foreach (int devID in fix.ListDevID)
                {
                    // Fixtures can share devices, so each device number is added once. For
                    // example, fixtures with devices {1,2} and {2,3} give [1,2,3].
                    if (!listDevID.Contains((ushort)devID))
                    {
                        listDevID.Add((ushort)devID);
                    }
                }
            }
            return listDevID;
        }

        /// <summary>
        /// 预约升级(主控): an upgrade of the selected fixtures' devices that runs when they are free
        /// (the window queues itself through OnAddTask).
        /// </summary>
        private void OnReserveUpgradeZwj_Click()
        {
            List<ushort> listDevID = SelectedDevIDs();
            // When no fixture or device is selected, no window is opened.
            if (listDevID.Count == 0)
            {
                return;
            }
            // The window takes its transfer settings from the system configuration. IsTftp4S_2 is
            // the negation of NotTftp.
            Upgrade.ZwjUpdateAll wnd = new Upgrade.ZwjUpdateAll(Client, DeviceType, listDevID);
            wnd.TftpPort = _sysConfig.sysSet.TftpPort;
            wnd.StartMode = _sysConfig.sysSet.StartModee;
            wnd.SvrIP = Client.SvrIP;
            wnd.IsTftp4S_2 = !_sysConfig.sysSet.NotTftp;
            wnd.User = Client.UserInfo.UserStr;
            // The FTP start-up callback is passed on only when one is set. Otherwise the window's
            // own field stays unset.
            if (_StartUpFTP != null)
            {
                wnd._StartUpFTP = new Upgrade.ZwjUpdateAll.StartUpFTPDelegate(_StartUpFTP);
            }
            // The window opens in its reserve stage. It reaches the waiting, running and finished
            // stages that GetUpgradeTip reads only after that.
            wnd.Typee = Upgrade.ZwjUpdateAll.Type.reserve;
            // The handler runs when the window raises OnAddTask, which can be long after this
            // method has returned. The window is queued only when the logic call returns true, and
            // the redraw lets the fixture rows show the new upgrade tip.
            wnd.OnAddTask += (sender, e) =>
            {
                Upgrade.ZwjUpdateAll zwjUp = (Upgrade.ZwjUpdateAll)sender;
                if (new Upgrade.AppointmentUpgradeLogic().OnAddUpgradeZwjTask_Isrepeat(zwjUp, ListUpgradeWnd))
                {
                    ListUpgradeWnd.Add(zwjUp);
                    RefreshView();
                }
            };
            // Show is modeless, so this method returns at once and the queuing happens later in
            // the handler above. The Xwj path below waits for its dialog instead.
            wnd.Show();
        }

        /// <summary>
        /// 预约升级(下位机): the same for the lower units.
        /// </summary>
        private void OnReserveUpgradeXwj_Click()
        {
            List<ushort> listDevID = SelectedDevIDs();
            if (listDevID.Count == 0)
            {
                return;
            }
            // Unlike the Zwj window, this one starts directly in reserveWait and gets no TFTP
            // settings.
            Upgrade.XwjUpdateAll wnd = new Upgrade.XwjUpdateAll(Client, DeviceType, listDevID);
            wnd.StartMode = _sysConfig.sysSet.StartModee;
            wnd.SvrIP = Client.SvrIP;
            wnd.User = Client.UserInfo.UserStr;
            wnd.Typee = Upgrade.XwjUpdateAll.Type.reserveWait;
            // ShowDialog blocks until the operator closes the window, so the file path checked
            // next is already final.
            wnd.ShowDialog();
            // The window only hides when closed; it is queued once it has a file to send.
            if (string.IsNullOrEmpty(wnd.UpgradeFilePath))
            {
                wnd.Typee = Upgrade.XwjUpdateAll.Type.undefine;
                wnd.Dispose();
                return;
            }
            // The same acceptance check as the Zwj path decides whether the window joins the
            // shared list.
            if (new Upgrade.AppointmentUpgradeLogic().OnAddUpgradeXwjTask_Isrepeat(wnd, ListUpgradeWnd))
            {
                ListUpgradeWnd.Add(wnd);
                RefreshView();
            }
        }

        /// <summary>
        /// Shows the upgrade windows of a device (all of them for 0).
        /// </summary>
        private void ViewUpgrade(byte devID)
        {
            // A copy of the list is enumerated, so the list can change while a window is being
            // shown without breaking the loop.
            foreach (Form wnd in ListUpgradeWnd.ToList())
            {
                // Disposed windows can still be in the list, and showing one would throw.
                if (wnd.IsDisposed)
                {
                    continue;
                }
                // A devID of 0 shows every live window. Any other value shows only the windows
                // that contain that device.
                bool bShow = devID == 0;
                if (!bShow && wnd is Upgrade.ZwjUpdateAll)
                {
                    bShow = ((Upgrade.ZwjUpdateAll)wnd).ListUpgradeZwj.Any(d => d.DevID == devID);
                }
                else if (!bShow && wnd is Upgrade.XwjUpdateAll)
                {
                    bShow = ((Upgrade.XwjUpdateAll)wnd).SelectedDevIDs.Contains(devID);
                }
                if (bShow)
                {
                    wnd.Show();
                    // Activate brings a window that was already visible to the front.
                    wnd.Activate();
                }
            }
        }
        #endregion

        #region 引擎事件
        private void _autoLine_Tip(object sender, AutoLine.AutoLine.EventTip e)
        {
            // Engine tips are forwarded under the fixture ID the engine supplies, so they land in
            // that fixture's output.
            OutPut(e.FixID, e.Msg, e.TipLeaver);
        }

        private void _autoLine_MesTip(object sender, AutoLine.AutoLine.EventTip e)
        {
            OutPutMes(e.FixID, e.Msg, e.TipLeaver);
        }

        private void _autoLine_DplTip(object sender, AutoLine.AutoLine.EventTip e)
        {
            // The DPL and fire-alarm tips also carry CommonLog, which the MES and plain tips do
            // not.
            OutPutDpl(e.FixID, e.Msg, e.TipLeaver, e.CommonLog);
        }

        private void _autoLine_FireAlarmInfoTip(object sender, AutoLine.AutoLine.EventTip e)
        {
            OutPutFireAlarmInfo(e.FixID, e.Msg, e.TipLeaver, e.CommonLog);
        }

        /// <summary>
        /// The result of a fixture's start: written to the output, an error when it failed.
        /// </summary>
        private void _autoLine_StartResult(object sender, AutoLine.AutoLine.EventStartResult e)
        {
            // The output line is the localized start text followed by OK, or by NG and the
            // engine's error code at error level.
            if (e.Success)
            {
                OutPut(e.FixID, string.Format("{0} OK", Common.Resource.Resource.start), Common.Log.Leaver.Info);
            }
            else
            {
                OutPut(e.FixID, string.Format("{0} NG {1}", Common.Resource.Resource.start, e.ErrCode), Common.Log.Leaver.Error);
            }
            // The result event may arrive on an engine thread, so the grid is redrawn through the
            // posting RefreshViewAsync rather than directly.
            RefreshViewAsync();
        }

        private void _autoLine_FixStatusChanged(object sender, EventArgs e)
        {
            // Fixture and connection changes only need the grid redrawn. The virtual grid reads
            // the new state from its cells.
            RefreshViewAsync();
        }

        private void _autoLine_ConnectedStatusChanged(object sender, EventArgs e)
        {
            RefreshViewAsync();
        }

        /// <summary>
        /// The engine's pop-up tips are shown on the window's thread.
        /// </summary>
        private void _autoLine_PopupTip(object sender, AutoLine.AutoLine.EventPopupTip e)
        {
            try
            {
                // BeginInvoke posts the call and returns, so the engine thread is not held while
                // the pop-up is shown. An exception, such as a missing window handle, is logged
                // instead of reaching the engine.
                this.BeginInvoke(new Delegate_autoLine_PopupTip(ShowPopupTip), e);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Shows the calibration tool window MainFrame handed over (nwCaliUIWnd).
        /// </summary>
        private void _autoLine_ShowCaliUIWnd()
        {
            // Without a calibration window from MainFrame, the request is ignored.
            if (_nwCaliUIWnd == null)
            {
                return;
            }
            try
            {
                this.BeginInvoke(new Action(() =>
                {
                    _nwCaliUIWnd.Show();
                    _nwCaliUIWnd.Activate();
                }));
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The engine's calibration window is opened on the window's thread.
        /// </summary>
        private void ShowCaliWnd()
        {
            try
            {
                // ShowCaliWin runs on the window's thread, and the engine thread does not wait for
                // it.
                this.BeginInvoke(new AutoLineShowCaliWin(_autoLine.ShowCaliWin));
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// A fixture whose MES calls stayed abnormal: the abnormal list opens.
        /// </summary>
        private void OpenAbnormalHints(FixtureStatus fix)
        {
            try
            {
                // The fixture is passed along but the opened list is the same for every fixture.
                this.BeginInvoke(new AbnormalDelegate(ShowAbnormalGridWnd), fix);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void ShowAbnormalGridWnd(FixtureStatus fix)
        {
            // Calls the same handler as the MES-error button, with this window as the sender.
            btnMesErrList_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Repeated barcodes: the operator picks the ones to drop (the engine waits for it).
        /// </summary>
        private void OpenPreventTypeHit(SystemSet.StartMode mode, List<RepeatBarcodeInfo> ReptBarcode, FixtureStatus fix)
        {
            try
            {
                // Invoke, unlike the BeginInvoke used elsewhere, blocks the calling thread until
                // ShowPreventTypeHit returns. The engine therefore continues only after the
                // operator has chosen.
                this.Invoke(new PreventTypeDelegate(ShowPreventTypeHit), mode, ReptBarcode, fix);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// A forced retest needs a user login first: a successful login marks the fixture for it.
        /// </summary>
        private void ShowLoginUser(FixtureStatus fix)
        {
            // Called from an engine thread, the method calls itself on the window's thread with
            // Invoke and returns. The caller waits for the login to finish.
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new AutoLineLoginUserDelegate(ShowLoginUser), fix);
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(ex.ToString());
                }
                return;
            }
            // The login dialog is pre-filled with the connected client's user name.
            UserLogin login = new UserLogin(Client, StrChg.ByteToStr(Client.UserInfo.User, true), UserLogin.type.Login, _sysConfig);
            // A cancelled login leaves both _user and the fixture unchanged.
            if (login.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            _user = login.UserName;
            // The fixture is marked for a forced retest only after a successful login, and that
            // login's user becomes _user.
            fix.IsCoerceRetest = true;
        }

        /// <summary>
        /// The tray code (and operator) of a fixture typed in when the line could not read it.
        /// </summary>
        private void ShowAutoLineCodeWnd(SystemSet.StartMode mode, FixtureStatus fix)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new AutoLineTrayCodeWnd(ShowAutoLineCodeWnd), mode, fix);
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(ex.ToString());
                }
                return;
            }
            // The dialog is modal and disposed by using, and the calling thread waits through
            // Invoke.
            using (Config.AutoLineCodeWindows dlg = new Config.AutoLineCodeWindows(fix, mode))
            {
                dlg.autoLine = _autoLine;
                // Operator entry in the dialog depends on the AutoLineConfTrayCodeOperator
                // permission, which Allow also denies while the client is disconnected or not
                // logged in.
                dlg.TestTypeOperator = Allow(UserManager.type.AutoLineConfTrayCodeOperator);
                dlg.StartPosition = FormStartPosition.CenterParent;
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// The channel check of a fixture runs with its window open.
        /// </summary>
        private void ShowAutoLineCheckWnd(FixtureStatus fix)
        {
            try
            {
                this.BeginInvoke(new AutoLineCheckWnd(f =>
                {
                    // ChlCheck takes a zero-based fixture index, hence FixtureID - 1.
                    BTS.CalveBex.ChlCheck wnd = new BTS.CalveBex.ChlCheck(_autoLine, f.FixtureID - 1, true);
                    wnd.Show();
                }), fix);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void ShowDevOfflineAlarm(string strInfo)
        {
            // Offline alarms are written under fixture ID 0 rather than under a fixture's own ID.
            OutPut(0, strInfo, Common.Log.Leaver.Error);
        }

        /// <summary>
        /// The step file (xml) a fixture starts with, picked by hand (IsManualEntryStepPath).
        /// </summary>
        private void SelectXMlFileWnd(FixtureStatus fix)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    // The AutoLineCheckWnd delegate type is reused because it takes a single
                    // FixtureStatus, just as this method does.
                    this.Invoke(new AutoLineCheckWnd(SelectXMlFileWnd), fix);
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(ex.ToString());
                }
                return;
            }
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                // Only xml files are offered, and the dialog title names the fixture.
                dlg.Filter = "xml|*.xml";
                dlg.Title = string.Format("{0}{1}", Common.Resource.Resource.fixture, fix.FixtureID);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The chosen path is stored on the fixture and echoed to its output. A
                    // cancelled dialog leaves strSelectXmlPath unchanged.
                    fix.strSelectXmlPath = dlg.FileName;
                    OutPut(fix.FixtureID, dlg.FileName, Common.Log.Leaver.Info);
                }
            }
        }

        /// <summary>
        /// An alarm line (channel, text) in the abnormal-info box.
        /// </summary>
        private void AddAlarmTip(string strChl, string strTip)
        {
            // The line is logged as a warning into the abnormal-info box, with the channel text
            // first.
            LogWarning(strChl + " " + strTip, richTextBoxAbnormalInfo, 0);
        }

        /// <summary>
        /// A PLC status change of a fixture: its row is drawn again.
        /// </summary>
        private void RunPlcStatusChangedThread(object objFixID)
        {
            // The fixture ID in the argument is not read. The whole grid is invalidated, and the
            // virtual cells refetch their values.
            RefreshViewAsync();
        }
        #endregion

        #region 视图
        private void RefreshViewAsync()
        {
            try
            {
                // BeginInvoke needs a window handle, so calls made before the handle exists are
                // dropped. A redraw is pointless then anyway.
                if (this.IsHandleCreated)
                {
                    this.BeginInvoke(new Action(() => RefreshView()));
                }
            }
            catch (Exception ex)
            {
                // Failures here are expected, for example while the window is closing, so they are
                // logged only at debug level.
                LogFile.LogDebug(ex.ToString());
            }
        }

        /// <summary>
        /// Draws the fixture and floor grids again (the grids are virtual: their cells ask for
        /// their values); bNow draws them at once instead of at the next paint.
        /// </summary>
        public void RefreshView(bool bNow = false)
        {
            if (bNow)
            {
                // Refresh invalidates and repaints synchronously. Every value handler therefore
                // runs before this returns.
                dataGridViewFixtureStatus.Refresh();
                dataGridViewFloorTemp.Refresh();
            }
            else
            {
                // Invalidate only marks the grids dirty. They repaint on the next paint message,
                // so several quick calls cost one repaint.
                dataGridViewFixtureStatus.Invalidate();
                dataGridViewFloorTemp.Invalidate();
            }
        }

        /// <summary>
        /// Builds the fixture grid for the line: one column per status the line shows (those the
        /// header menu has checked visible) and one row per fixture (or device).
        /// </summary>
        private void ResetFixture()
        {
            // The display list has to be loaded first, because each column's Visible flag below is
            // read from it.
            if (_isAutoLinePlus)
            {
                LoadPlcStatusDisplay_AutoLinePlus();
            }
            else
            {
                LoadPlcStatusDisplay();
            }
            InitFixStatusHeadMenu();

            // The defaults are all MiniCell statuses and merge columns. The line-specific call
            // then narrows them to the columns that line uses.
            PlcStatus.type[] status = PlcStatus.AllMiniCellStatus;
            PlcStatus.type[] mergeStatus = PlcStatus.MergeMiniCellStatus;
            int nDevIDWidth = 0;
            int nFixIDWidth = 0;
            if (_isAutoLinePlus)
            {
                // The Plus call can also set fixed widths for the device and fixture ID columns. A
                // width of 0 keeps the header menu's width.
                GetstatusAndmergeStatus_autolinePlus(ref status, ref mergeStatus, ref nDevIDWidth, ref nFixIDWidth);
            }
            else
            {
                Getstatus_autoline(ref status);
            }

            // Columns, the type-to-column map and the merge list are cleared together, so that
            // they always describe the same set of columns.
            dataGridViewFixtureStatus.Columns.Clear();
            _dicFixStatusCol.Clear();
            dataGridViewFixtureStatus.MergeColumnNames.Clear();
            foreach (PlcStatus.type t in status)
            {
                // A status type listed twice gets only one column, and the map keeps one entry per
                // type.
                if (_dicFixStatusCol.ContainsKey(t))
                {
                    continue;
                }
                FixDataGridViewCol col = new FixDataGridViewCol();
                col.ColType = t;
                col.Name = t.ToString();
                col.HeaderText = GetFixStatusHeadMenuName(t);
                col.Width = GetFixStatusHeadMenuWidth(t);
                // Both the DevID and DevId types take the Plus device width when one was given.
                if ((t == PlcStatus.type.DevID || t == PlcStatus.type.DevId) && nDevIDWidth > 0)
                {
                    col.Width = nDevIDWidth;
                }
                else if (t == PlcStatus.type.FixID && nFixIDWidth > 0)
                {
                    col.Width = nFixIDWidth;
                }
                col.ReadOnly = true;
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                // A column is created for every status but shown only when it is in the display
                // list. The header menu can then switch it on without the grid being rebuilt.
                col.Visible = _listPlcStatusDisplay.Contains(t);
                dataGridViewFixtureStatus.Columns.Add(col);
                _dicFixStatusCol.Add(t, col);
                // Merge columns join their cells across the device rows of one fixture.
                if (mergeStatus.Contains(t))
                {
                    dataGridViewFixtureStatus.MergeColumnNames.Add(col.Name);
                }
            }

            // A Plus line sizes its rows from its own mapping, so the row count below is not
            // applied.
            if (_isAutoLinePlus)
            {
                ResetFixture_autolinePlus();
                return;
            }

            // Rows: one per fixture from device StartDevID on when a controller feeds several
            // fixtures, else one per device.
            if (_autoLine.Config.OneZwjSomeFix)
            {
                // For example, with TotalFixCount 40, StartDevID 3 and FixCountEachDev 4, there
                // are 40 - 2 * 4 = 32 rows. Max(0, ...) keeps the count from going negative when
                // StartDevID lies past the configured fixtures.
                dataGridViewFixtureStatus.RowCount = Math.Max(0, _autoLine.Config.TotalFixCount - (_autoLine.Config.StartDevID - 1) * _autoLine.Config.FixCountEachDev);
            }
            else
            {
                // One row per device, and RowIndexToFixIndex groups DevCountEachFixture rows into
                // one fixture.
                dataGridViewFixtureStatus.RowCount = _autoLine.Config.TotalDevCount;
            }
            // The merge height is at least 1, so a configured 0 still gives single-row fixtures.
            dataGridViewFixtureStatus.MargeRowCount = Math.Max(1, _autoLine.Config.DevCountEachFixture);
        }

        private const string PlcStatusDisplayKey = "PlcStatusDisplay";

        /// <summary>
        /// The status columns shown, as the header menu left them (kept in the line's ini); all
        /// of the line's statuses when none were kept.
        /// </summary>
        private void LoadPlcStatusDisplay()
        {
            _listPlcStatusDisplay = new List<PlcStatus.type>();
            // The key holds comma-separated integer values of PlcStatus.type, as written by
            // SavePlcStatusDisplay.
            string strDisplay = _autoLine.ReadIniStr(PlcStatusDisplayKey, string.Empty);
            // With nothing stored, every status of the line is shown, the same set that
            // ResetFixture creates columns for.
            if (string.IsNullOrWhiteSpace(strDisplay))
            {
                PlcStatus.type[] status = PlcStatus.AllMiniCellStatus;
                Getstatus_autoline(ref status);
                _listPlcStatusDisplay.AddRange(status);
                return;
            }
            // Entries that are not integers are skipped. For example, "3,x,12" gives two types. A
            // number that is not an enum member is still kept, but it matches no column.
            foreach (string strType in strDisplay.Split(','))
            {
                int nType;
                if (int.TryParse(strType, out nType))
                {
                    _listPlcStatusDisplay.Add((PlcStatus.type)nType);
                }
            }
        }

        private void SavePlcStatusDisplay()
        {
            // Types are stored as their integer values, for example [3, 12] becomes "3,12", which
            // LoadPlcStatusDisplay parses back.
            string strDisplay = string.Join(",", _listPlcStatusDisplay.Select(t => ((int)t).ToString()));
            if (_isAutoLinePlus)
            {
                // A Plus line keeps the list in its configuration object and saves that whole
                // file. It gets a copy, so later edits to _listPlcStatusDisplay do not change it.
                AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.listPlcStatusDisplay = new List<PlcStatus.type>(_listPlcStatusDisplay);
                Common.AutoLinePlusConfig.AutoLineConfigPlus.SaveConfig(AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus, AutoLineLogistics.Static.ConfigVariable.Instance.ConfigFileName);
            }
            else
            {
                _autoLine.WriteIni(PlcStatusDisplayKey, strDisplay);
            }
        }

        /// <summary>
        /// The tool-bar and panel texts in the chosen language.
        /// </summary>
        public void RefreshLanguage()
        {
            btnItemStart.Text = Common.Resource.Resource.start;
            btnItemStop.Text = Common.Resource.Resource.stop;
            btnItemSet.Text = Common.Resource.Resource.set;
            btnLog.Text = Common.Resource.Resource.log;
            btnItemFire.Text = Common.Resource.Resource.FireAlarm;
            dockContainerItemOutput.Text = Common.Resource.Resource.Output;
            // Rebuilding the grid also rebuilds the column headers in the new language. This is
            // skipped before either engine exists.
            if (_autoLine != null || _autoLinePlus != null)
            {
                ResetFixture();
            }
        }
        #endregion

        #region 权限
        private bool Allow(UserManager.type t)
        {
            // No permission is granted without a connected client with a logged-in user.
            if (Client == null || !Client.Connected || !Client.IsUserLogin)
            {
                return false;
            }
            // The permission is decided from the group's admin flag and privilege set for the
            // requested type.
            return UserManager.Allow(Client.UserGroup.IsAdmin, Client.UserGroup.Popedom, t);
        }

        /// <summary>
        /// A bed operation (open/close, vacuum ...) asks for the password of a user allowed to
        /// force a step, unless the settings switch password checks off.
        /// </summary>
        private bool CheckBedOpera()
        {
            // With SwitchNoPasswd set, every bed operation is allowed without a dialog.
            if (_sysConfig.sysSet.SwitchNoPasswd)
            {
                return true;
            }
            UserLogin login = new UserLogin(Client, StrChg.ByteToStr(Client.UserInfo.User, true), UserLogin.type.CheckPwd, _sysConfig);
            // Only a user who holds ForciblyExec can pass the password check.
            login.PopedomTypeList.Add(UserManager.type.ForciblyExec);
            if (login.ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            // The user who confirmed becomes _user, which replaces the previous operator.
            _user = login.UserName;
            return true;
        }
        #endregion

        #region 其他
        /// <summary>
        /// The version the line reports to the factory systems: the client's title with this
        /// window's version date (AndonVersion and ClientVersion share one field in the engine).
        /// </summary>
        private string GetAndonVersion()
        {
            // The window title is followed by a fixed version label in parentheses.
            return string.Format("{0}({1})", MainFrame.Title, "2021.07.02");
        }

        /// <summary>
        /// The fixture ID of the fixture grid's current cell (0 when there is none); the output
        /// boxes show its messages.
        /// </summary>
        private void GetCurrentCellFix(out int nFixID)
        {
            nFixID = 0;
            try
            {
                // An out parameter cannot be used inside a lambda, so the call on the window's
                // thread writes a local that is then copied to nFixID.
                if (this.InvokeRequired)
                {
                    int nID = 0;
                    this.Invoke(new Action(() => GetCurrentCellFix(out nID)));
                    nFixID = nID;
                    return;
                }
                // A Plus line, a missing engine or no current cell all leave nFixID at 0.
                if (_isAutoLinePlus || _autoLine == null || dataGridViewFixtureStatus.CurrentCell == null)
                {
                    return;
                }
                int nIndex = RowIndexToFixIndex(dataGridViewFixtureStatus.CurrentCell.RowIndex);
                // A row that maps past the fixture list also leaves 0.
                if (nIndex >= 0 && nIndex < ListFixStatus.Count)
                {
                    nFixID = ListFixStatus[nIndex].FixtureID;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The gas-cylinder reading out of its range, in the cylinder-abnormal window.
        /// </summary>
        private void CylinderAbnormalDisplayWndShow(string strMsg)
        {
            // The window is created again after it has been closed, so later messages still have a
            // place to appear.
            if (_CylinderAbnormalDisplayWnd == null || _CylinderAbnormalDisplayWnd.IsDisposed)
            {
                _CylinderAbnormalDisplayWnd = new FireAlarm1230.CylinderAbnormalDisplayWnd();
            }
            _CylinderAbnormalDisplayWnd.UpdateTipInfo(strMsg);
            // Later messages update the one window that is already visible instead of opening
            // more.
            if (!_CylinderAbnormalDisplayWnd.Visible)
            {
                _CylinderAbnormalDisplayWnd.Show();
            }
        }

        /// <summary>
        /// DCIR results the engine hands over, in the internal-resistance panel.
        /// </summary>
        private void ShowTestData(object objData)
        {
            // The data arrives as object, for example from a thread start. Any other type, or
            // null, is ignored.
            List<DcrType> listDcir = objData as List<DcrType>;
            if (listDcir == null)
            {
                return;
            }
            try
            {
                // The panel is updated on the window's thread, and the caller does not wait for
                // it.
                this.BeginInvoke(new Action(() => DcirResult.RefreshData(listDcir)));
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void ExportTestNameSigmaItemStrip_Click(object sender, EventArgs e)
        {
            ShowExportSigmaWnd(SigmaType.TestNameExport);
        }

        private void ExportChannelSigmaItemStrip_Click(object sender, EventArgs e)
        {
            ShowExportSigmaWnd(SigmaType.ChannelExport);
        }

        private void ExportBarcodeSigmaItemStrip_Click(object sender, EventArgs e)
        {
            ShowExportSigmaWnd(SigmaType.BarcodeExport);
        }

        /// <summary>
        /// The Sigma export of the current fixture's device, by test name, channel or barcode.
        /// </summary>
        private void ShowExportSigmaWnd(SigmaType type)
        {
            FixtureStatus fix = CurrentCellFix();
            // The export needs a device, so a fixture without devices opens nothing.
            if (fix == null || fix.ListDevID.Count == 0)
            {
                return;
            }
            using (ExportSigmaWnd dlg = new ExportSigmaWnd(type))
            {
                dlg.ClientBts = Client;
                // Only the fixture's first device is exported, with unit 1.
                dlg.DevID = (ushort)fix.ListDevID[0];
                dlg.UnitID = 1;
                dlg.DevType = DeviceType;
                dlg.StartModee = _sysConfig.sysSet.StartModee;
                dlg.StartPosition = FormStartPosition.CenterParent;
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// 电芯条码校验 of the current fixture.
        /// </summary>
        private void CellCodeVerifyItemStrip_Click(object sender, EventArgs e)
        {
            FixtureStatus fix = CurrentCellFix();
            if (fix == null)
            {
                return;
            }
            // The verify result is written to the fixture's output as OK at info level or NG at
            // error level.
            bool bOK = _autoLine.CellCodeVerify(fix);
            OutPut(fix.FixtureID, string.Format("{0}: {1}", Common.Resource.Resource.CellCodeVerify, bOK ? "OK" : "NG"), bOK ? Common.Log.Leaver.Info : Common.Log.Leaver.Error);
        }

        /// <summary>
        /// 夹具生成工艺名: the test (formation or capacity) and material of the current fixture; the
        /// choices are the form and capacity names kept in the line's ini (comma-separated).
        /// </summary>
        private void createTestNameToolStrip_Click(object sender, EventArgs e)
        {
            FixtureStatus fix = CurrentCellFix();
            if (fix == null)
            {
                return;
            }
            // RemoveEmptyEntries drops blanks, so "A,,B" gives two names. A missing key gives an
            // empty list.
            List<string> listForm = _autoLine.ReadIniStr("FormTypeList", string.Empty).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            List<string> listCap = _autoLine.ReadIniStr("CapTypeList", string.Empty).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            using (NewTestName dlg = new NewTestName(fix.FixtureID, listForm, listCap, _configFileName))
            {
                dlg.StartPosition = FormStartPosition.CenterParent;
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // The fixture's test settings change only when the dialog is confirmed with OK.
                fix.FormOrCap = dlg.FormOrCapType;
                fix.FormOrCapTypeName = dlg.FormOrCapTypeName;
                fix.Retest = dlg.IsRetest;
                fix.IsExperiment = dlg.IsExperiment;
                OutPut(fix.FixtureID, string.Format("{0}: {1}", string.Format(Common.Resource.Resource1.FixGenProName, fix.FixtureID), dlg.FormOrCapTypeName), Common.Log.Leaver.Info);
            }
        }
        #endregion

        #region 线程
        /// <summary>
        /// The engine's PLC thread (the line's PLC and scanner messages).
        /// </summary>
        public void InitAutoLineThread()
        {
            // A Plus line has no _autoLine engine, so it starts no PLC thread here.
            if (_isAutoLinePlus)
            {
                return;
            }
            _autoLine.InitPLCThread();
        }

        /// <summary>
        /// The fire-alarm connection of the lines that have one (configured fire-alarm address).
        /// </summary>
        public void InitFireAlarmTcp()
        {
            // The visibility of the fire dock is the switch for whether this line has a fire-alarm
            // connection at all.
            if (_isAutoLinePlus || !dockContainerItemFire.Visible)
            {
                return;
            }
            _autoLine.InitFireAlarmTcp();
        }

        /// <summary>
        /// The real-time values of the line's channels written to a CSV file a day (the lines with
        /// the internal-resistance panel, Project80): once a second while the window lives.
        /// </summary>
        public void RealTimeWritecsvThread()
        {
            // The writer runs only for non-Plus lines in Project80 mode.
            if (_isAutoLinePlus || _sysConfig.sysSet.StartModee != SystemSet.StartMode.Project80)
            {
                return;
            }
            // A second call while the thread is alive starts no second writer.
            if (_threadRealTime != null && _threadRealTime.IsAlive)
            {
                return;
            }
            _threadRealTime = new System.Threading.Thread(RunRealTimeWritecsv);
            // As a background thread it does not keep the process alive after the window has gone.
            _threadRealTime.IsBackground = true;
            _threadRealTime.Start();
        }

        private void RunRealTimeWritecsv()
        {
            // The loop ends only once the window is disposed. It checks once per pass, so it may
            // run up to a second after that.
            while (!IsDisposed)
            {
                // The sleep comes first, so the first file write happens one second after the
                // start and each pass waits one second.
                System.Threading.Thread.Sleep(1000);
                try
                {
                    // The counter is raised on every pass, including passes skipped while
                    // disconnected.
                    _nRealTimeCount++;
                    if (Client == null || !Client.Connected)
                    {
                        continue;
                    }
                    // The list field is reused and cleared on each pass, so it holds only the
                    // latest snapshot.
                    _listRealTimeData.Clear();
                    foreach (FixtureStatus fix in ListFixStatus)
                    {
                        // GetChlConfig and LookForChl both take the zero-based fixture index.
                        // Channels that cannot be found are left out.
                        foreach (FixtureConfig item in _autoLine.Config.GetChlConfig(fix.FixtureID - 1))
                        {
                            Channel chl = _autoLine.LookForChl(fix.FixtureID - 1, item);
                            if (chl == null)
                            {
                                continue;
                            }
                            RealTimeData data = new RealTimeData();
                            data.Unitno = string.Format("{0}-{1}", chl.DevID, chl.UnitID);
                            data.Channelnumber = chl.ChlID.ToString();
                            data.voltage = chl.Volt.ToString();
                            data.current = chl.Curr.ToString();
                            // Each row carries the time it was read, so rows of one pass can
                            // differ by a second.
                            data.time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            _listRealTimeData.Add(data);
                        }
                    }
                    // Without any channel data, no file is touched on this pass.
                    if (_listRealTimeData.Count == 0)
                    {
                        continue;
                    }
                    // Files go into a RealTimeData folder under the backup path. CreateDirectory
                    // does nothing when the folder already exists.
                    string strDir = System.IO.Path.Combine(_autoLine.Config.BackUpPath, "RealTimeData");
                    System.IO.Directory.CreateDirectory(strDir);
                    // The file is named after the current day, so a new file starts at midnight.
                    string strFile = System.IO.Path.Combine(strDir, DateTime.Now.ToString("yyyy-MM-dd") + ".csv");
                    // The header is written only when the file is created. Later passes append
                    // rows beneath it.
                    bool bNew = !System.IO.File.Exists(strFile);
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    if (bNew)
                    {
                        sb.AppendLine("Unitno,Channelnumber,voltage,current,time");
                    }
                    foreach (RealTimeData data in _listRealTimeData)
                    {
                        sb.AppendLine(string.Join(",", data.Unitno, data.Channelnumber, data.voltage, data.current, data.time));
                    }
                    // One append per pass writes all rows at once, in the system default encoding.
                    System.IO.File.AppendAllText(strFile, sb.ToString(), System.Text.Encoding.Default);
                    _RealTimeupdateTime = DateTime.Now;
                }
                catch (Exception ex)
                {
                    // A failed pass is logged and the loop keeps running.
                    LogFile.LogErr("RealTimeWritecsv: " + ex.ToString());
                }
            }
        }
        #endregion

        #region MiniCell夹具单元格
        /// <summary>
        /// One status bit of the row's fixture slot in its PlcMiniCell: the set text and style or
        /// the clear ones; an offline fixture (or no PLC) is drawn offline.
        /// </summary>
        private void OnMiniCellFixBit(Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e, Device.PlcMiniCell.type t, int nSlot,
            string strSet, string strClear, bool bSetIsNormal)
        {
            // With no PLC the style stays offline and e.Value is not set.
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                // bSetIsNormal decides which state is the warning. For example, the request bit
                // uses false, so a set request shows HaveRequest in warning style and a clear one
                // shows NoRequest in normal style.
                if (plc.GetPlcStatus(t, nSlot))
                {
                    e.Value = strSet;
                    style = bSetIsNormal ? _styleNormal : _styleWarning;
                }
                else
                {
                    e.Value = strClear;
                    style = bSetIsNormal ? _styleWarning : _styleNormal;
                }
            }
            // An offline fixture is shown offline whatever its bit says. This check comes after
            // the bit, so it always wins.
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Whether the row's fixture is online (the tooltip says why not).
        /// </summary>
        private void OnMiniCellFixOnlineCellValueNeed(DataGridViewCell cell, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style;
            string strText = string.Empty;
            // A lost server connection marks every row disconnected, and the tooltip gives the
            // server reason.
            if (Client == null || !Client.Connected)
            {
                style = _styleWarning;
                e.Value = Common.Resource.Resource.disconnect;
                strText = Common.Resource.Resource.DisconServer;
            }
            else if (_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex), ref strText))
            {
                // IsFixOnLine fills strText with a reason, which the tooltip shows for online and
                // offline rows alike.
                style = _styleNormal;
                e.Value = Common.Resource.Resource.connect;
            }
            else
            {
                style = _styleWarning;
                e.Value = Common.Resource.Resource.disconnect;
            }
            cell.Style = style;
            cell.ToolTipText = strText;
        }

        /// <summary>
        /// The fixture's battery kind: AG when the PLC flags it, else IC.
        /// </summary>
        private void OnMiniCellFixIcOrAg(Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e)
        {
            // Because bSetIsNormal is true, AG is drawn normal and IC is drawn in warning style.
            OnMiniCellFixBit(plc, cell, e, Device.PlcMiniCell.type.NO_IC_AG_LCD, MiniCellRowIndexToFixIndexInPlc(e.RowIndex), "AG", "IC", true);
        }

        private void OnMiniCellFixOpenOrClose(Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e)
        {
            // Clamped is the normal state and released is the warning state.
            OnMiniCellFixBit(plc, cell, e, Device.PlcMiniCell.type.close, MiniCellRowIndexToFixIndexInPlc(e.RowIndex), Common.Resource.Resource.Clamp, Common.Resource.Resource.FRelease, true);
        }

        private void OnMiniCellFixHaveMaterial(Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e)
        {
            OnMiniCellFixBit(plc, cell, e, Device.PlcMiniCell.type.haveMaterial, MiniCellRowIndexToFixIndexInPlc(e.RowIndex), Common.Resource.Resource.Materials, Common.Resource.Resource.NoMaterial, true);
        }

        private void OnMiniCellFixReq(Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e)
        {
            // A pending request is drawn as a warning, no request as normal.
            OnMiniCellFixBit(plc, cell, e, Device.PlcMiniCell.type.req, MiniCellRowIndexToFixIndexInPlc(e.RowIndex), Common.Resource.Resource.HaveRequest, Common.Resource.Resource.NoRequest, false);
        }

        private void OnMiniCellFixMove1(Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e)
        {
            OnMiniCellFixBit(plc, cell, e, Device.PlcMiniCell.type.Move1_1, MiniCellRowIndexToFixIndexInPlc(e.RowIndex), Common.Resource.Resource.HaveTransplan, Common.Resource.Resource.NoTransplan, false);
        }

        /// <summary>
        /// The move-out signal of the fixture's devIndex-th device slot.
        /// </summary>
        private void OnMiniCellFixMove2_1(Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e, int devIndex)
        {
            // devIndex goes straight to the PLC as the bit index. It is not converted through the
            // row's slot.
            OnMiniCellFixBit(plc, cell, e, Device.PlcMiniCell.type.Move_2, devIndex, Common.Resource.Resource.HaveTransplan, Common.Resource.Resource.NoTransplan, false);
        }

        /// <summary>
        /// Automatic unless the fixture is in hand mode.
        /// </summary>
        private void OnMiniCellFixAuto(Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e)
        {
            // The bit is the hand-mode flag, so set means Manual, drawn as a warning, and clear
            // means Automatic.
            OnMiniCellFixBit(plc, cell, e, Device.PlcMiniCell.type.FixtureHandMode, MiniCellRowIndexToFixIndexInPlc(e.RowIndex), Common.Resource.Resource.Manual, Common.Resource.Resource.Automatic, false);
        }

        private void OnMiniCellFixShield(Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e)
        {
            OnMiniCellFixBit(plc, cell, e, Device.PlcMiniCell.type.ShieldSensor1, MiniCellRowIndexToFixIndexInPlc(e.RowIndex), Common.Resource.Resource.Shield, Common.Resource.Resource.Unshielded, false);
        }

        /// <summary>
        /// The fixture temperature in or out of its range.
        /// </summary>
        private void OnMiniCellFixTemp(Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e)
        {
            // A set out-of-range bit is the warning, and within range is normal.
            OnMiniCellFixBit(plc, cell, e, Device.PlcMiniCell.type.FixtureAlarmTempOutOfRange, MiniCellRowIndexToFixIndexInPlc(e.RowIndex), Common.Resource.Resource.OutsideScope, Common.Resource.Resource.WithinScope, false);
        }

        private void OnMiniCellFixPress1(Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e, int devIndex)
        {
            OnMiniCellFixBit(plc, cell, e, Device.PlcMiniCell.type.press_state1_1, devIndex, Common.Resource.Resource.Have, Common.Resource.Resource.HaveNot, false);
        }

        private void OnMiniCellFixFinish1(Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e, int devIndex)
        {
            // Finished is the normal state, unfinished the warning.
            OnMiniCellFixBit(plc, cell, e, Device.PlcMiniCell.type.finish_1, devIndex, Common.Resource.Resource.finish, Common.Resource.Resource.Unfinished, true);
        }

        /// <summary>
        /// Pressure n of the row's fixture slot.
        /// </summary>
        private void OnMiniCellFixPressure(Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e, int n)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                // Pressure n is read for the row's slot and formatted by GetDisplayPressStr. Any
                // available PLC gives the normal style.
                e.Value = GetDisplayPressStr(plc.GetPressure(n, MiniCellRowIndexToFixIndexInPlc(e.RowIndex)));
                style = _styleNormal;
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        #endregion

        #region M2AU单元格
        /// <summary>
        /// One bit of a fixture's hot status word in its device's PlcM2AU.
        /// </summary>
        private void OnM2AuBit(Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, Device.PlcM2AU.type t,
            string strSet, string strClear, bool bSetIsNormal)
        {
            // The same set/clear pattern as OnMiniCellFixBit, but the bit is read from the slot's
            // hot status word.
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                // The slot is the fixture's place within its device. For example, FixtureID 7 with
                // 4 fixtures per device gives (7 - 1) % 4 = 2.
                int nIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                // When the PLC reports fewer hot words than the slot needs, the method returns
                // before setting a value or a style.
                if (nIndex >= plc.ListHotStatus.Count)
                {
                    return;
                }
                // GetPlcStatus tests the type's bit in the status word it is given.
                if (Device.PlcM2AU.GetPlcStatus(plc.ListHotStatus[nIndex], t))
                {
                    e.Value = strSet;
                    style = bSetIsNormal ? _styleNormal : _styleWarning;
                }
                else
                {
                    e.Value = strClear;
                    style = bSetIsNormal ? _styleWarning : _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// One bit of a cool fixture's status word.
        /// </summary>
        private void OnM2AuCoolBit(Device.PlcM2AU plc, DataGridViewCell cell, int nCoolIndex, DataGridViewCellValueEventArgs e, Device.PlcM2AU.type t,
            string strSet, string strClear, bool bSetIsNormal)
        {
            // Without a PLC that holds this cool index, nothing is set, not even the offline
            // style.
            if (plc == null || plc.ListCoolStatus.Count <= nCoolIndex)
            {
                return;
            }
            DataGridViewCellStyle style;
            if (Device.PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolIndex].Status, t))
            {
                e.Value = strSet;
                style = bSetIsNormal ? _styleNormal : _styleWarning;
            }
            else
            {
                e.Value = strClear;
                style = bSetIsNormal ? _styleWarning : _styleNormal;
            }
            // Cool fixtures use their own online test instead of IsFixOnLine, because they have no
            // fixture index.
            if (!IsWXCoolFixOnLine(plc, nCoolIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        private void OnM2AuAuto(Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            OnM2AuBit(plc, cell, fix, e, Device.PlcM2AU.type.Auto, Common.Resource.Resource.Automatic, Common.Resource.Resource.Manual, true);
        }

        private void OnM2AuTempAlarm(Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            OnM2AuBit(plc, cell, fix, e, Device.PlcM2AU.type.HighTAlarm, Common.Resource.Resource.HaveAlarm, Common.Resource.Resource.NoAlarm, false);
        }

        private void OnM2AuSmoke(Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            OnM2AuBit(plc, cell, fix, e, Device.PlcM2AU.type.foam, Common.Resource.Resource.HaveAlarm, Common.Resource.Resource.NoAlarm, false);
        }

        private void OnM2AuHaveMaterial(Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            OnM2AuBit(plc, cell, fix, e, Device.PlcM2AU.type.m2haveMaterial, Common.Resource.Resource.Materials, Common.Resource.Resource.NoMaterial, true);
        }

        private void OnM2AuFinish(Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            OnM2AuBit(plc, cell, fix, e, Device.PlcM2AU.type.finish, Common.Resource.Resource.finish, Common.Resource.Resource.Unfinished, true);
        }

        private void OnM2AuAllowMove(Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            OnM2AuBit(plc, cell, fix, e, Device.PlcM2AU.type.HotAllowOut, Common.Resource.Resource.HaveTransplan, Common.Resource.Resource.NoTransplan, true);
        }

        private void OnM2AuPress(Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            OnM2AuBit(plc, cell, fix, e, Device.PlcM2AU.type.Cylinder, Common.Resource.Resource.Have, Common.Resource.Resource.HaveNot, false);
        }

        private void OnM2AuAllNG(Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            OnM2AuBit(plc, cell, fix, e, Device.PlcM2AU.type.NG, "NG", "OK", false);
        }

        private void OnM2AuPressAlarm(Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            OnM2AuBit(plc, cell, fix, e, Device.PlcM2AU.type.overshoot, Common.Resource.Resource.HaveAlarm, Common.Resource.Resource.NoAlarm, false);
        }

        /// <summary>
        /// Whether the fixture is calibrating (its line status is a calibration stage).
        /// </summary>
        private void OnM2AuCali(Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleNormal;
            string strProgress = FixtureStatus.Text(fix.Progres);
            // Calibration is recognized by the Progres enum name containing "Cali" in any case.
            // Other stages show "--".
            e.Value = fix.Progres.ToString().IndexOf("Cali", StringComparison.OrdinalIgnoreCase) >= 0 ? strProgress : "--";
            // A missing PLC or an offline fixture shows the text in offline style.
            if (plc == null || !_autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        private void OnM2AuCoolConnectStatus(Device.PlcM2AU plc, DataGridViewCell cell, int nCoolIndex, DataGridViewCellValueEventArgs e)
        {
            // The connect column of a cool row reflects IsWXCoolFixOnLine only. Offline cool rows
            // are drawn as a warning, not offline.
            if (IsWXCoolFixOnLine(plc, nCoolIndex))
            {
                e.Value = Common.Resource.Resource.connect;
                cell.Style = _styleNormal;
            }
            else
            {
                e.Value = Common.Resource.Resource.disconnect;
                cell.Style = _styleWarning;
            }
        }

        /// <summary>
        /// A cool fixture has no line mode or status of its own.
        /// </summary>
        private void OnM2AuCoolLineMode(Device.PlcM2AU plc, DataGridViewCell cell, int nCoolIndex, DataGridViewCellValueEventArgs e)
        {
            e.Value = "--";
            cell.Style = IsWXCoolFixOnLine(plc, nCoolIndex) ? _styleNormal : _styleOffline;
        }

        private void OnM2AuCoolLineStatus(Device.PlcM2AU plc, DataGridViewCell cell, int nCoolIndex, DataGridViewCellValueEventArgs e)
        {
            e.Value = "--";
            cell.Style = IsWXCoolFixOnLine(plc, nCoolIndex) ? _styleNormal : _styleOffline;
        }

        private void OnM2AuCoolAuto(Device.PlcM2AU plc, DataGridViewCell cell, int nCoolIndex, DataGridViewCellValueEventArgs e)
        {
            OnM2AuCoolBit(plc, cell, nCoolIndex, e, Device.PlcM2AU.type.Auto, Common.Resource.Resource.Automatic, Common.Resource.Resource.Manual, true);
        }

        private void OnM2AuCoolTempAlarm(Device.PlcM2AU plc, DataGridViewCell cell, int nCoolIndex, DataGridViewCellValueEventArgs e)
        {
            OnM2AuCoolBit(plc, cell, nCoolIndex, e, Device.PlcM2AU.type.HighTAlarm, Common.Resource.Resource.HaveAlarm, Common.Resource.Resource.NoAlarm, false);
        }

        private void OnM2AuCoolHaveMaterial(Device.PlcM2AU plc, DataGridViewCell cell, int nCoolIndex, DataGridViewCellValueEventArgs e)
        {
            OnM2AuCoolBit(plc, cell, nCoolIndex, e, Device.PlcM2AU.type.m2haveMaterial, Common.Resource.Resource.Materials, Common.Resource.Resource.NoMaterial, true);
        }

        private void OnM2AuCoolFinish(Device.PlcM2AU plc, DataGridViewCell cell, int nCoolIndex, DataGridViewCellValueEventArgs e)
        {
            OnM2AuCoolBit(plc, cell, nCoolIndex, e, Device.PlcM2AU.type.finish, Common.Resource.Resource.finish, Common.Resource.Resource.Unfinished, true);
        }

        private void OnM2AuCoolAllowMove(Device.PlcM2AU plc, DataGridViewCell cell, int nCoolIndex, DataGridViewCellValueEventArgs e)
        {
            OnM2AuCoolBit(plc, cell, nCoolIndex, e, Device.PlcM2AU.type.HotAllowOut, Common.Resource.Resource.HaveTransplan, Common.Resource.Resource.NoTransplan, true);
        }

        private void OnM2AuCoolPress(Device.PlcM2AU plc, DataGridViewCell cell, int nCoolIndex, DataGridViewCellValueEventArgs e)
        {
            OnM2AuCoolBit(plc, cell, nCoolIndex, e, Device.PlcM2AU.type.Cylinder, Common.Resource.Resource.Have, Common.Resource.Resource.HaveNot, false);
        }

        private void OnM2AuCoolAllNG(Device.PlcM2AU plc, DataGridViewCell cell, int nCoolIndex, DataGridViewCellValueEventArgs e)
        {
            OnM2AuCoolBit(plc, cell, nCoolIndex, e, Device.PlcM2AU.type.NG, "NG", "OK", false);
        }

        private void OnM2AuCoolPressAlarm(Device.PlcM2AU plc, DataGridViewCell cell, int nCoolIndex, DataGridViewCellValueEventArgs e)
        {
            OnM2AuCoolBit(plc, cell, nCoolIndex, e, Device.PlcM2AU.type.overshoot, Common.Resource.Resource.HaveAlarm, Common.Resource.Resource.NoAlarm, false);
        }

        /// <summary>
        /// A cool fixture is not calibrated.
        /// </summary>
        private void OnM2AuCoolCali(Device.PlcM2AU plc, DataGridViewCell cell, int nCoolIndex, DataGridViewCellValueEventArgs e)
        {
            e.Value = "--";
            cell.Style = IsWXCoolFixOnLine(plc, nCoolIndex) ? _styleNormal : _styleOffline;
        }

        private void OnM2AuCoolSetPress(Device.PlcM2AU plc, DataGridViewCell cell, int nCoolIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolIndex)
            {
                return;
            }
            // Set pressure and measured pressure come from the same cool status entry, as PressSet
            // and Press.
            e.Value = GetDisplayPressStr(plc.ListCoolStatus[nCoolIndex].PressSet);
            cell.Style = IsWXCoolFixOnLine(plc, nCoolIndex) ? _styleNormal : _styleOffline;
        }

        private void OnM2AuCoolTestPress(Device.PlcM2AU plc, DataGridViewCell cell, int nCoolIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolIndex)
            {
                return;
            }
            e.Value = GetDisplayPressStr(plc.ListCoolStatus[nCoolIndex].Press);
            cell.Style = IsWXCoolFixOnLine(plc, nCoolIndex) ? _styleNormal : _styleOffline;
        }

        /// <summary>
        /// The M2AU grid: one row per fixture (from device StartDevID on), then the cool fixtures.
        /// </summary>
        private void dataGridViewFixtureView_M2AuValueNeeded(DataGridViewCell cell, FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
        {
            // Row indices past the regular fixtures map to cool fixtures in this layout.
            int nFixIndex = RowIndexToFixIndex(e.RowIndex);
            Device.PlcM2AU plc = null;
            // Fixture indices from TotalFixCount on are cool rows. For example, with TotalFixCount
            // 20, index 21 is cool index 1, and with CoolFixCount 1 that row is left empty.
            if (nFixIndex >= _autoLine.Config.TotalFixCount)
            {
                int nCoolIndex = nFixIndex - _autoLine.Config.TotalFixCount;
                if (nCoolIndex >= _autoLine.Config.CoolFixCount)
                {
                    return;
                }
                // Cool status is taken from the first online device, in device order, that reports
                // cool entries. The client is checked again on every pass.
                for (int i = 0; i < _autoLine.Config.TotalDevCount && Client != null && Client.Connected; i++)
                {
                    Device dev = Client.LookForDev(DeviceType, (ushort)(i + 1));
                    if (dev != null && dev.IsOnline && dev.PlcM2AUStatus.ListCoolStatus.Count > 0)
                    {
                        plc = dev.PlcM2AUStatus;
                        break;
                    }
                }
                // Cool rows have their own handlers, because they index ListCoolStatus instead of
                // a fixture's hot status word.
                switch (col.ColType)
                {
                    case PlcStatus.type.M2AU_ConnectStatus: OnM2AuCoolConnectStatus(plc, cell, nCoolIndex, e); break;
                    case PlcStatus.type.M2AU_LineMode: OnM2AuCoolLineMode(plc, cell, nCoolIndex, e); break;
                    case PlcStatus.type.M2AU_LineStatus: OnM2AuCoolLineStatus(plc, cell, nCoolIndex, e); break;
                    case PlcStatus.type.M2AU_Auto: OnM2AuCoolAuto(plc, cell, nCoolIndex, e); break;
                    case PlcStatus.type.M2AU_TempAlarm: OnM2AuCoolTempAlarm(plc, cell, nCoolIndex, e); break;
                    case PlcStatus.type.M2AU_Smoke: OnWXCoolSmoke(plc, cell, nCoolIndex, e); break;
                    case PlcStatus.type.M2AU_Smoke2: OnWXSmoke2(plc, cell, nCoolIndex, e); break;
                    case PlcStatus.type.M2AU_HaveMaterial: OnM2AuCoolHaveMaterial(plc, cell, nCoolIndex, e); break;
                    case PlcStatus.type.M2AU_Finish: OnM2AuCoolFinish(plc, cell, nCoolIndex, e); break;
                    case PlcStatus.type.M2AU_Allow_Move: OnM2AuCoolAllowMove(plc, cell, nCoolIndex, e); break;
                    case PlcStatus.type.M2AU_Press: OnM2AuCoolPress(plc, cell, nCoolIndex, e); break;
                    case PlcStatus.type.M2AU_AllNG: OnM2AuCoolAllNG(plc, cell, nCoolIndex, e); break;
                    case PlcStatus.type.M2AU_ALL_COL_NG: OnWXCoolAllColNG(plc, cell, nCoolIndex, e); break;
                    case PlcStatus.type.M2AU_FIRE_ALARM: OnWXCoolFireAlarm(plc, cell, nCoolIndex, e); break;
                    case PlcStatus.type.M2AU_PressAlarm: OnM2AuCoolPressAlarm(plc, cell, nCoolIndex, e); break;
                    default: break;
                }
                return;
            }
            // A regular row whose fixture index is past the list gets no value.
            if (nFixIndex >= ListFixStatus.Count)
            {
                return;
            }
            FixtureStatus fix = ListFixStatus[nFixIndex];
            // The PLC of the fixture's first device is used. With no connection plc stays null,
            // and the bit handlers draw the cell offline.
            if (Client != null && Client.Connected && fix.ListDevID.Count > 0)
            {
                Device dev = Client.LookForDev(DeviceType, (ushort)fix.ListDevID[0]);
                if (dev != null)
                {
                    plc = dev.PlcM2AUStatus;
                }
            }
            // The connection, mode and status columns come from the fixture record. The rest read
            // bits of the PLC's hot status word.
            switch (col.ColType)
            {
                case PlcStatus.type.M2AU_ConnectStatus: OnConnectStatus(cell, e); break;
                case PlcStatus.type.M2AU_LineMode: OnLineMode(cell, fix, e); break;
                case PlcStatus.type.M2AU_LineStatus: OnLineStatus(cell, fix, e); break;
                case PlcStatus.type.M2AU_Auto: OnM2AuAuto(plc, cell, fix, e); break;
                case PlcStatus.type.M2AU_TempAlarm: OnM2AuTempAlarm(plc, cell, fix, e); break;
                case PlcStatus.type.M2AU_Smoke: OnM2AuSmoke(plc, cell, fix, e); break;
                case PlcStatus.type.M2AU_Smoke2: OnM2AuSmoke2(plc, cell, fix, e); break;
                case PlcStatus.type.M2AU_HaveMaterial: OnM2AuHaveMaterial(plc, cell, fix, e); break;
                case PlcStatus.type.M2AU_Finish: OnM2AuFinish(plc, cell, fix, e); break;
                case PlcStatus.type.M2AU_Allow_Move: OnM2AuAllowMove(plc, cell, fix, e); break;
                case PlcStatus.type.M2AU_Press: OnM2AuPress(plc, cell, fix, e); break;
                case PlcStatus.type.M2AU_AllNG: OnM2AuAllNG(plc, cell, fix, e); break;
                case PlcStatus.type.M2AU_ALL_COL_NG: OnWXAllColNG(plc, cell, fix, e); break;
                case PlcStatus.type.M2AU_FIRE_ALARM: OnWXFireAlarm(plc, cell, fix, e); break;
                case PlcStatus.type.M2AU_PressAlarm: OnM2AuPressAlarm(plc, cell, fix, e); break;
                default: break;
            }
        }
        #endregion

        #region 单元格分派
        /// <summary>
        /// 6_1 test pressure: the cold press's current pressure on cold rows, else the fixture's.
        /// </summary>
        private void On6_1TestPress(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            DataGridViewCellStyle style = _styleNormal;
            int nPress = 0;
            // A positive nCoolID marks a cold-press row, which shows the line's current cold
            // pressure instead of a fixture's.
            if (nCoolID > 0)
            {
                nPress = _autoLine.GetCurrCoolPress6_1();
            }
            else
            {
                nPress = _autoLine.GetPress6_1(fix.FixtureID);
            }
            // The raw value is divided by 1000 before formatting. For example, 2500 is shown as
            // GetDisplayPressStr(2.5).
            e.Value = GetDisplayPressStr(nPress / 1000.0);
            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// 6_1 tray code: the fixture's; cold rows have none.
        /// </summary>
        private void On6_1TrayCode(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            DataGridViewCellStyle style = _styleNormal;
            // Cold rows, a missing fixture and an empty code all show "--".
            if (nCoolID > 0 || fix == null || string.IsNullOrEmpty(fix.TrayCode))
            {
                e.Value = "--";
            }
            else
            {
                e.Value = fix.TrayCode;
            }
            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// The N2 device: its resource name when the line names it, else its number.
        /// </summary>
        private void OnN2DevID(ushort sDevID, DataGridViewCellValueEventArgs e)
        {
            string strDevID = string.Empty;
            // When the line resolves the device to a resource name, that name is shown. Otherwise
            // the plain number is.
            if (_autoLine != null && _autoLine.GetResource_AB_DevIdToDevID(sDevID, ref strDevID))
            {
                e.Value = strDevID;
            }
            else
            {
                e.Value = sDevID.ToString();
            }
        }

        /// <summary>
        /// The fixture grid's values: each line (start mode) has its own layout, as the status
        /// columns it shows (Getstatus_autoline); the MiniCell layout is the default.
        /// </summary>
        private void dataGridViewFixtureView_CellValueNeeded_Autoline(object sender, DataGridViewCellValueEventArgs e, FixDataGridViewCol col, DataGridViewCell cell)
        {
            if (_autoLine == null)
            {
                return;
            }
            // The branches are tested in order and the first match wins, so a mode that several
            // tests cover uses the earliest one. Unmatched modes fall through to the PRIRALOR256Ch
            // layout.
            SystemSet.StartMode mode = _sysConfig.sysSet.StartModee;
            if (SystemSet.Is10PPM(mode))
                dataGridViewFixtureView_10PPMValueNeeded(cell, col, e);
            else if (mode == SystemSet.StartMode.formation_dcr_capacity_1_6 || mode == SystemSet.StartMode.formation_capacity_1_6)
                dataGridViewFixtureView_6_1ValueNeeded(cell, col, e);
            else if (SystemSet.IsM2(mode) || mode == SystemSet.StartMode.PIEF_2_6 || mode == SystemSet.StartMode.PIEF_2_6_short
                || mode == SystemSet.StartMode.formation_capacity_PIEF_2_6)
                dataGridViewFixtureView_M2AuValueNeeded(cell, col, e);
            else if (mode == SystemSet.StartMode.Shelf_Short || mode == SystemSet.StartMode.SHORT_N2)
                dataGridViewFixtureView_ShortingTFEValueNeeded(cell, col, e);
            else if (mode == SystemSet.StartMode.SHORT || mode == SystemSet.StartMode.PIECapacitySorting_MAX
                || mode == SystemSet.StartMode.formation_dcr_capacity_max_2_6)
                dataGridViewFixtureView_ShortingAUTOValueNeeded(cell, col, e);
            else if (mode == SystemSet.StartMode.capacity_VA || mode == SystemSet.StartMode.TSC132Value)
                dataGridViewFixtureView_TSC132ValueNeeded(cell, col, e);
            else if (mode == SystemSet.StartMode.formation_capacity_VA || mode == SystemSet.StartMode.TSC432Value)
                dataGridViewFixtureView_TSC432ValueNeeded(cell, col, e);
            else if (mode == SystemSet.StartMode.formation_capacity_3PT || mode == SystemSet.StartMode.Format_3PT || SystemSet.IsLY3PtProj(mode))
            {
                // The 3PT layouts split further on whether one controller feeds several fixtures.
                if (_autoLine.Config.OneZwjSomeFix)
                    dataGridViewFixtureView_3PT_SomeZwj_ValueNeeded(cell, col, e);
                else
                    dataGridViewFixtureView_3PTValueNeeded(cell, col, e);
            }
            else if (mode == SystemSet.StartMode.capacity_KB)
                dataGridViewFixtureView_KBValueNeeded(cell, col, e);
            else if (SystemSet.IsFTW(mode))
                dataGridViewFixtureView_FTWValueNeeded(cell, col, e);
            else if (SystemSet.IsWX(mode))
                dataGridViewFixtureView_WXValueNeeded(cell, col, e);
            else if (mode == SystemSet.StartMode.JNDcr)
                dataGridViewFixtureView_JNValueNeeded(cell, col, e);
            else if (mode == SystemSet.StartMode.formation_capacity_JQ_DCIR)
                dataGridViewFixtureView_JQDcirValueNeeded(cell, col, e);
            else if (mode == SystemSet.StartMode.formation_dcr_capacity_2_6_m_midsort || mode == SystemSet.StartMode.DCR_capacity_2_6_M_midsort)
                dataGridViewFixtureView_PIEF_2_6_MESValueNeeded(cell, col, e);
            else if (mode == SystemSet.StartMode.capacity_PX || mode == SystemSet.StartMode.CAPACITY_PX_4)
                dataGridViewFixtureView_MLValueNeeded(cell, col, e);
            else if (mode == SystemSet.StartMode.FORMAT_DALRONO_DCR)
                dataGridViewFixtureView_DALRONO_256_ValueNeeded(cell, col, e);
            else if (mode == SystemSet.StartMode.Formation_JMYW || mode == SystemSet.StartMode.Capacity_JMYW
                || mode == SystemSet.StartMode.Formation_CapacityJMYW_V1)
                dataGridViewFixtureView_JMYW_ValueNeeded(cell, col, e);
            else if (mode == SystemSet.StartMode.formation_capacity_HX_DCR)
                dataGridViewFixtureView_HX4_DCRValueNeeded(cell, col, e);
            else if (mode == SystemSet.StartMode.Capacity_MTW_5_10)
                dataGridViewFixtureView_MTW_5ValueNeeded(cell, col, e);
            else if (mode == SystemSet.StartMode.Format_GLST_DCIR)
                dataGridViewFixtureView_GLST_DCIRValueNeeded(cell, col, e);
            else if (mode == SystemSet.StartMode.Format_CC1200_MTW_5_10)
                dataGridViewFixtureView_CC_1200ValueNeeded(cell, col, e);
            else if (mode == SystemSet.StartMode.MELVOFEN112)
                dataGridViewFixtureView_MELVOFEN112ValueNeeded(cell, col, e);
            else
                dataGridViewFixtureView_PRIRALOR256ChValueNeeded(cell, col, e);
        }
        #endregion

        #region TSC432单元格
        private void OnTsc432Bit(Device.PlcTSC42Status plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, Device.PlcTSC42Status.type t,
            string strSet, string strClear, bool bSetIsNormal)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                // The bit index is the fixture's position inside its unit as computed by
                // GetTSC432FixIndexInUnit, not the grid row.
                if (plc.GetPlcStatus(t, GetTSC432FixIndexInUnit(fix.FixtureID)))
                {
                    e.Value = strSet;
                    style = bSetIsNormal ? _styleNormal : _styleWarning;
                }
                else
                {
                    e.Value = strClear;
                    style = bSetIsNormal ? _styleWarning : _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// The fixture temperature in or out of range (the bit's sense follows IsTempOutofRangeSet1).
        /// </summary>
        private void OnTsc432FixTemp(Device.PlcTSC42Status plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            // IsTempOutofRangeSet1 flips the sense of the bit. When it is true a set bit means
            // within scope and is normal. Otherwise a set bit means outside scope and is a
            // warning.
            if (_autoLine.Config.IsTempOutofRangeSet1)
            {
                OnTsc432Bit(plc, cell, fix, e, Device.PlcTSC42Status.type.tempOutofRange, Common.Resource.Resource.WithinScope, Common.Resource.Resource.OutsideScope, true);
            }
            else
            {
                OnTsc432Bit(plc, cell, fix, e, Device.PlcTSC42Status.type.tempOutofRange, Common.Resource.Resource.OutsideScope, Common.Resource.Resource.WithinScope, false);
            }
        }

        /// <summary>
        /// The test board's 5 V fault.
        /// </summary>
        private void OnTsc432Chl5VErr(Device.PlcTSC42Status plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            OnTsc432Bit(plc, cell, fix, e, Device.PlcTSC42Status.type.testBoardV, Common.Resource.Resource.HaveAlarm, Common.Resource.Resource.NoAlarm, false);
        }

        /// <summary>
        /// Automatic while the fixture runs in production mode, else manual.
        /// </summary>
        private void OnTsc432Auto(Device.PlcTSC42Status plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                // The Auto column follows the fixture's Modee, not a PLC bit. The PLC decides only
                // whether the cell is drawn offline.
                if (fix.Modee == FixtureStatus.Mode.production)
                {
                    e.Value = Common.Resource.Resource.Automatic;
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Common.Resource.Resource.Manual;
                    style = _styleWarning;
                }
            }
            if (!_autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        private void OnTsc432Finish(Device.PlcTSC42Status plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            OnTsc432Bit(plc, cell, fix, e, Device.PlcTSC42Status.type.testStatus, Common.Resource.Resource.HaveSignal, Common.Resource.Resource.NoSignal, true);
        }

        /// <summary>
        /// The floor temperature of the fixture's first channel.
        /// </summary>
        private void OnTsc432FloorTemp(Device.PlcTSC42Status plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleNormal;
            e.Value = "--";
            // Only the first configured channel of the fixture is used. A fixture without
            // channels, or with a channel that cannot be found, shows "--".
            List<FixtureConfig> listChlCfg = _autoLine.Config.GetChlConfig(fix.FixtureID - 1);
            if (listChlCfg.Count > 0)
            {
                Channel chl = _autoLine.LookForChl(fix.FixtureID - 1, listChlCfg[0]);
                if (chl != null)
                {
                    // The temperature is converted to the configured display unit before it is
                    // shown.
                    e.Value = _sysConfig.SysUnit.ToDisplayTempStr(_autoLine.GetTsc432RtFloorTemp(chl).ToString());
                }
            }
            if (plc == null || !_autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        #endregion

        /// <summary>
        /// The designer's components (the fixture-error timer, the menus) go with the window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer's components are disposed only on an explicit dispose, never from the
            // finalizer path where disposing is false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
