/*
 * Runs the MiniCell window's handlers: on load it refreshes the view and, for the plain line only,
 * starts the fixture-error timer, and on closing it stops the timer and the process and closes
 * every window it keeps. The tool-bar's start and stop buttons go through StartProcess/StopProcess
 * and then btnItem, which swaps the buttons and writes the state to the line's ini. The other
 * buttons reuse one modeless window per kind and hand it the current line objects on every click.
 * The fixture menus find their target through CurrentCellFix or LookForSelectedFixs, then open a
 * modal dialog or call the engine; the _isAutoLinePlus flag sends many handlers to their Plus
 * variants. The timer drains the engine's shared fixture-error set under a lock and writes each
 * fixture's error into the error box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AutoLine;
using Common;
using BTS.MiniCell352.FireAlarm1230;

namespace BTS.MiniCell352
{
    /// <summary>
    /// The window's load and closing, the tool-bar buttons, the fixture menus' items and Opening
    /// handlers, the fixture grid's click/paint handlers, the floor grid's values and the
    /// fixture-error timer (the handlers MiniCell.Designer wires).
    /// </summary>
    public partial class MiniCell : Form, Common.AutoLinePlusConfig.ILogInfo
    {
        #region 窗口
        /// <summary>
        /// RefreshView and the timer start share one try block, so if RefreshView throws, the timer
        /// is never started; the exception is logged and the window still loads.
        /// </summary>
        private void MainFrame_Load(object sender, EventArgs e)
        {
            try
            {
                RefreshView(true);
                if (!_isAutoLinePlus)
                {
                    timerFixError.Start();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("MiniCell Load: " + ex.ToString());
            }
        }

        private void MainFrame_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The timer stops before the process, so no further tick drains the error set or
                // redraws the log boxes while the line shuts down.
                timerFixError.Stop();
                StopProcess();
                // The windows this one keeps open close with it.
                if (_queryLockChlWnd != null)
                {
                    // Each kept window gets AllowDispose set before its Close, so the flag is
                    // already in place when that window's own closing handling runs.
                    _queryLockChlWnd.AllowDispose = true;
                    _queryLockChlWnd.Close();
                }
                if (_abnormalGridWnd != null)
                {
                    _abnormalGridWnd.AllowDispose = true;
                    _abnormalGridWnd.Close();
                }
                if (_AutoLineStatisticsPlusWnd != null)
                {
                    _AutoLineStatisticsPlusWnd.AllowDispose = true;
                    _AutoLineStatisticsPlusWnd.Close();
                }
                if (_queryAutoLineLogWnd != null)
                {
                    _queryAutoLineLogWnd.AllowDispose = true;
                    _queryAutoLineLogWnd.Close();
                }
                if (_ManualSprayWndShow != null)
                {
                    _ManualSprayWndShow.AllowDispose = true;
                    _ManualSprayWndShow.Close();
                }
                if (_MicroPositiveDetectionWnd != null)
                {
                    _MicroPositiveDetectionWnd.AllowDispose = true;
                    _MicroPositiveDetectionWnd.Close();
                }
            }
            catch (Exception ex)
            {
                // An exception partway through skips the windows not yet closed; it is only
                // logged, and e.Cancel stays unset, so this form still closes.
                LogFile.LogErr("MiniCell FormClosing: " + ex.ToString());
            }
        }
        #endregion

        #region 工具栏
        private void btnStart_Click(object sender, EventArgs e)
        {
            // Starting needs no confirmation, unlike stopping; btnItem(true) then swaps the
            // buttons and records the started state.
            StartProcess();
            btnItem(true);
        }

        private void btnItemStop_Click(object sender, EventArgs e)
        {
            // Any answer but Yes returns early, leaving the line running and the buttons
            // unchanged.
            if (MessageBox.Show(Common.Resource.Resource.stop + "?", Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            StopProcess();
            btnItem(false);
        }

        private void btnItemFire_Click(object sender, EventArgs e)
        {
            // One instance is kept per window kind and rebuilt only when it is null or disposed;
            // its properties are assigned again on every click so it sees the current _autoLine
            // and _sysConfig, and Show followed by Activate brings a window that is already open
            // to the front.
            if (_ManualSprayWndShow == null || _ManualSprayWndShow.IsDisposed)
            {
                _ManualSprayWndShow = new ManualSprayWnd();
            }
            _ManualSprayWndShow.AutoLinee = _autoLine;
            _ManualSprayWndShow.SysConfig = _sysConfig;
            _ManualSprayWndShow.Show();
            _ManualSprayWndShow.Activate();
        }

        private void btnLog_Click(object sender, EventArgs e)
        {
            // Same reuse pattern as the spray window, with the log window bound to the engine and
            // the BTS client.
            if (_queryAutoLineLogWnd == null || _queryAutoLineLogWnd.IsDisposed)
            {
                _queryAutoLineLogWnd = new LineAllLog.AutoLineLog();
            }
            _queryAutoLineLogWnd._autoLine = _autoLine;
            _queryAutoLineLogWnd.Client = Client;
            _queryAutoLineLogWnd.Show();
            _queryAutoLineLogWnd.Activate();
        }

        private void btnStatistical_Click(object sender, EventArgs e)
        {
            if (_AutoLineStatisticsPlusWnd == null || _AutoLineStatisticsPlusWnd.IsDisposed)
            {
                // Same reuse pattern; the statistics window is given the engine and the client
                // again on each click.
                _AutoLineStatisticsPlusWnd = new OutputStatistical.AutoLineStatisticsPlusWnd();
            }
            _AutoLineStatisticsPlusWnd._autoLine = _autoLine;
            _AutoLineStatisticsPlusWnd.Client = Client;
            _AutoLineStatisticsPlusWnd.Show();
            _AutoLineStatisticsPlusWnd.Activate();
        }

        /// <summary>
        /// The fixtures' abnormal (MES error) list.
        /// </summary>
        private void btnMesErrList_Click(object sender, EventArgs e)
        {
            if (_abnormalGridWnd == null || _abnormalGridWnd.IsDisposed)
            {
                _abnormalGridWnd = new AbnormalGridWnd();
            }
            _abnormalGridWnd._autoLine = _autoLine;
            // This window's SysConfig is the engine's Config, not the _sysConfig that the spray
            // window receives.
            _abnormalGridWnd.SysConfig = _autoLine.Config;
            _abnormalGridWnd.ListFixStatus = ListFixStatus;
            _abnormalGridWnd.Show();
            _abnormalGridWnd.Activate();
        }

        private void btnQueryLockChl_Click(object sender, EventArgs e)
        {
            if (_queryLockChlWnd == null || _queryLockChlWnd.IsDisposed)
            {
                _queryLockChlWnd = new QueryLockWnd();
            }
            _queryLockChlWnd.AutoLinee = _autoLine;
            // The start mode is copied when the window opens; a later change in _sysConfig reaches
            // it only on the next click.
            _queryLockChlWnd.StartModee = _sysConfig.sysSet.StartModee;
            _queryLockChlWnd.Client = Client;
            _queryLockChlWnd.Show();
            _queryLockChlWnd.Activate();
        }

        private void btnConfigSetting_Click(object sender, EventArgs e)
        {
            if (_isAutoLinePlus)
            {
                // The Plus line uses its own settings handler and never opens PiefConfigWnd.
                btnConfigSetting_AutolinePlus();
                return;
            }
            using (PiefConfigWnd dlg = new PiefConfigWnd())
            {
                dlg.SysConfig = _autoLine.Config;
                dlg.SysConfigParam = _sysConfig;
                dlg.ClientBts = Client;
                // The settings can be changed only while the line is stopped.
                dlg.EnableEdit = btnItemStart.Visible;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Only on OK is the edited config taken over, saved to _configFileName and
                    // followed by ResetFixture, so the fixtures are rebuilt from the new settings;
                    // Cancel leaves the engine's config as it was.
                    _autoLine.Config = dlg.SysConfig;
                    AutoLineSysConfig.SaveConfig(_autoLine.Config, _configFileName);
                    ResetFixture();
                }
            }
        }
        #endregion

        #region 夹具右键菜单
        /// <summary>
        /// The fixture of the grid's current cell, or null.
        /// </summary>
        private FixtureStatus CurrentCellFix()
        {
            // Every single-fixture menu item and the Opening handlers treat null as 'do nothing',
            // so this check is what keeps them off rows that are not fixtures.
            if (dataGridViewFixtureStatus.CurrentCell == null)
            {
                return null;
            }
            int nIndex = RowIndexToFixIndex(dataGridViewFixtureStatus.CurrentCell.RowIndex);
            // RowIndexToFixIndex can yield a value outside the list; with 12 fixtures, an index of
            // 12 or of -1 returns null here instead of throwing.
            if (nIndex < 0 || nIndex >= ListFixStatus.Count)
            {
                return null;
            }
            return ListFixStatus[nIndex];
        }

        private void ToolStripMenuItemModifyPLC_Click(object sender, EventArgs e)
        {
            FixtureStatus fix = CurrentCellFix();
            if (fix == null)
            {
                return;
            }
            using (ModifyPLC dlg = new ModifyPLC())
            {
                dlg.autoLine = _autoLine;
                // The dialog gets the fixture's ID, not its list index.
                dlg.FixID = fix.FixtureID;
                dlg.StartPosition = FormStartPosition.CenterParent;
                dlg.ShowDialog();
            }
        }

        private void ToolStripMenuItemQuery_Click(object sender, EventArgs e)
        {
            // Querying sequence numbers needs only the server address, so this item works with no
            // fixture selected.
            using (QuerySequenceNumber dlg = new QuerySequenceNumber())
            {
                dlg.strSvrIP = Client.SvrIP;
                dlg.StartPosition = FormStartPosition.CenterParent;
                dlg.ShowDialog();
            }
        }

        private void ToolStripMenuItemExportData_Click(object sender, EventArgs e)
        {
            FixtureStatus fix = CurrentCellFix();
            if (fix == null)
            {
                return;
            }
            // The export dialog gets the engine, the fixture ID and the server address; the using
            // block disposes it when it closes.
            using (ExportDataByTime dlg = new ExportDataByTime())
            {
                dlg.AutoLinee = _autoLine;
                dlg.FixtureID = fix.FixtureID;
                dlg.strSvrIP = Client.SvrIP;
                dlg.StartPosition = FormStartPosition.CenterParent;
                dlg.ShowDialog();
            }
        }

        private void ToolStripMenuItemLockReason_Click(object sender, EventArgs e)
        {
            FixtureStatus fix = CurrentCellFix();
            if (fix == null)
            {
                return;
            }
            // A null or empty StorageLockReason falls back to the name of StorageLockStatus, so
            // the box always shows something for the fixture.
            string strReason = string.IsNullOrEmpty(fix.StorageLockReason) ? fix.StorageLockStatus.ToString() : fix.StorageLockReason;
            MessageBox.Show(string.Format("{0}{1}: {2}", Common.Resource.Resource.fixture, fix.FixtureID, strReason), ToolStripMenuItemLockReason.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void ToolStripMenuItemUpResult_Click(object sender, EventArgs e)
        {
            FixtureStatus fix = CurrentCellFix();
            if (fix == null)
            {
                return;
            }
            // The log line is written before RunProCaliFinish, which runs on the UI thread and
            // holds the window until it returns.
            OutPut(fix.FixtureID, ToolStripMenuItemUpCaliResult.Text, Common.Log.Leaver.Info);
            _autoLine.RunProCaliFinish(fix);
        }

        private void ToolStripProcessRequest_Click(object sender, EventArgs e)
        {
            FixtureStatus fix = CurrentCellFix();
            if (fix == null)
            {
                return;
            }
            using (RegionalSelectionRequestWnd dlg = new RegionalSelectionRequestWnd())
            {
                dlg._config = _autoLine.Config;
                dlg.StartPosition = FormStartPosition.CenterParent;
                // On Cancel the fixture's MesRegionName is left as it was.
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // A non-empty MesRegionName is what enables the cancel item when
                // contextMenuStripProcessRequest_Opening next runs.
                fix.MesRegionName = dlg.strSelectREgianal;
                OutPut(fix.FixtureID, string.Format("{0}: {1}", ToolStripProcessRequest.Text, dlg.strSelectREgianal), Common.Log.Leaver.Info);
            }
        }

        private void ToolStripCancelReq_Click(object sender, EventArgs e)
        {
            FixtureStatus fix = CurrentCellFix();
            if (fix == null)
            {
                return;
            }
            // Clearing the region name first disables the cancel item at the next opening;
            // ResetStartReq then resets the engine's start request for this fixture.
            fix.MesRegionName = string.Empty;
            _autoLine.ResetStartReq(fix);
            OutPut(fix.FixtureID, ToolStripCancelReq.Text, Common.Log.Leaver.Info);
        }

        private void ToolStripManualExport_Click(object sender, EventArgs e)
        {
            // Acts on every selected fixture, each through its own call to StartExportThread; an
            // empty selection does nothing.
            foreach (FixtureStatus fix in LookForSelectedFixs())
            {
                OutPut(fix.FixtureID, ToolStripManualExport.Text, Common.Log.Leaver.Info);
                _autoLine.StartExportThread(fix);
            }
        }

        private void ToolStripEntryTrayRetest_Click(object sender, EventArgs e)
        {
            using (EntryTrayRetest dlg = new EntryTrayRetest())
            {
                dlg._autoLine = _autoLine;
                // The dialog receives fixture IDs, not FixtureStatus objects, and OutPut as its
                // log delegate, so its messages land in this window's log boxes.
                dlg.ListFix = LookForSelectedFixs().Select(f => f.FixtureID).ToList();
                dlg.OutLogExternaldelegate = OutPut;
                dlg.StartPosition = FormStartPosition.CenterParent;
                dlg.ShowDialog();
            }
        }

        private void ToolStripShowMicroPositive_Click(object sender, EventArgs e)
        {
            if (_MicroPositiveDetectionWnd == null || _MicroPositiveDetectionWnd.IsDisposed)
            {
                _MicroPositiveDetectionWnd = new global::Interface.AirPressure.MicroPositiveDetectionWnd();
            }
            _MicroPositiveDetectionWnd.DeviceType = DeviceType;
            _MicroPositiveDetectionWnd.client = Client;
            // The devices the check may pick (its 添加资源): the line's devices by name, the Plus
            // line's aliases or the plain line's resources.
            _MicroPositiveDetectionWnd.dicDevRes = _isAutoLinePlus ? AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.dicDevIDRename : _autoLine.Config.DictDevResource;
            _MicroPositiveDetectionWnd.Show();
            _MicroPositiveDetectionWnd.Activate();
        }

        /// <summary>
        /// 手动录入工步路径: the step file (xml) the selected fixtures start with (the engine asks
        /// for it when IsManualEntryStepPath is set).
        /// </summary>
        private void ToolStripmanualEntryStepPath_Click(object sender, EventArgs e)
        {
            List<FixtureStatus> listFix = LookForSelectedFixs();
            if (listFix.Count == 0)
            {
                return;
            }
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "xml|*.xml";
                dlg.Title = ToolStripmanualEntryStepPath.Text;
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // Remove then Add keeps each path in the list only once and moves a reused path to
                // the end, so with [a, b], choosing a again gives [b, a].
                _listManualEntryStepPath.Remove(dlg.FileName);
                _listManualEntryStepPath.Add(dlg.FileName);
                foreach (FixtureStatus fix in listFix)
                {
                    // Every selected fixture gets the same path, and one log line is written per
                    // fixture.
                    fix.strSelectXmlPath = dlg.FileName;
                    OutPut(fix.FixtureID, string.Format("{0}: {1}", ToolStripmanualEntryStepPath.Text, dlg.FileName), Common.Log.Leaver.Info);
                }
            }
        }

        /// <summary>
        /// 手动录入条码: the cell barcodes of the current fixture typed in, written to the line's
        /// barcode folder (one file per fixture), with the line's manual-entry settings.
        /// </summary>
        private void manualEntryBarcodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FixtureStatus fix = CurrentCellFix();
            if (fix == null)
            {
                return;
            }
            int nLength;
            // If the length text does not parse, for example "12a", TryParse leaves nLength at 0,
            // and that 0 is what the dialog receives.
            int.TryParse(_autoLine.Config.strManualtxtLength, out nLength);
            // The dialog's settings are built from the engine's config at click time, so a config
            // change takes effect on the next opening.
            global::Interface.EntryInterface.MEntrybarcode cfg = new global::Interface.EntryInterface.MEntrybarcode();
            cfg.FixID = fix.FixtureID;
            cfg.TotalChlCountEachFix = _autoLine.Config.TotalChlCountEachFix;
            cfg.BarcodeFolder = _autoLine.Config.BarcodeFolder;
            cfg.bManualChkRetest = _autoLine.Config.bManualChkRetest;
            cfg.bManualchkLength = _autoLine.Config.bManualchkLength;
            cfg.nManualtxtLength = nLength;
            cfg.nManualSliderFormSize = _autoLine.Config.nManualSliderFormSize;
            using (global::Interface.EntryInterface.ManualEntryBarcode dlg = new global::Interface.EntryInterface.ManualEntryBarcode())
            {
                dlg.manEntrybarcodConfige = cfg;
                dlg.StartPosition = FormStartPosition.CenterParent;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Only an OK result is logged; a cancelled entry leaves no log line.
                    OutPut(fix.FixtureID, manualEntryBarcodeToolStripMenuItem.Text, Common.Log.Leaver.Info);
                }
            }
        }

        /// <summary>
        /// 操作员: the operator (and tray code) of the current fixture, in the tray-code window.
        /// </summary>
        private void toolStripMenuItemOperator_Click(object sender, EventArgs e)
        {
            FixtureStatus fix = CurrentCellFix();
            if (fix == null)
            {
                return;
            }
            // The tray-code window is given the start mode and the fixture, so it can show that
            // fixture's operator.
            ShowAutoLineCodeWnd(_sysConfig.sysSet.StartModee, fix);
        }

        private void toolStripMenuItemResend_Click(object sender, EventArgs e)
        {
            FixtureStatus fix = CurrentCellFix();
            if (fix == null)
            {
                return;
            }
            using (ResendProcess dlg = new ResendProcess(_sysConfig))
            {
                dlg.AutoLinee = _autoLine;
                dlg.ListFixStatus = ListFixStatus;
                dlg.FixtureID = fix.FixtureID;
                dlg.StartPosition = FormStartPosition.CenterParent;
                dlg.ShowDialog();
            }
        }

        private void ToolStripMenuItemChlCheck_Click(object sender, EventArgs e)
        {
            FixtureStatus fix = CurrentCellFix();
            // This check runs even with no fixture: no current cell gives index 0, otherwise the
            // 1-based FixtureID is turned into an index, so fixture 3 opens at index 2.
            int nFixIndex = fix == null ? 0 : fix.FixtureID - 1;
            using (BTS.CalveBex.ChlCheck dlg = new BTS.CalveBex.ChlCheck(_autoLine, nFixIndex))
            {
                dlg.StartPosition = FormStartPosition.CenterParent;
                dlg.ShowDialog();
            }
        }

        private void StripMenuItemOutputSave_Click(object sender, EventArgs e)
        {
            // SourceControl is the control the menu was opened on; if it is not a RichTextBox, the
            // cast gives null and the main output box is saved instead.
            RichTextBox richTextBox = contextMenuOutput.SourceControl as RichTextBox;
            SaveOutput(richTextBox ?? richTextBoxOutput);
        }

        /// <summary>
        /// 预约电源校准工装: the menu's own click handler serves the item that has no handler of its
        /// own (the negative-pressure item has MenuItemOrderNegaPress_Click); it applies the power
        /// calibration tooling for the selected fixtures' locations.
        /// </summary>
        private void contextMenuStripOrderTools_Click(object sender, EventArgs e)
        {
            // The strip's Click fires for a click anywhere on it, so the handler acts only when
            // MenuItemOrderCali is the highlighted item under the mouse.
            if (!MenuItemOrderCali.Selected)
            {
                return;
            }
            List<FixtureStatus> listFix = LookForSelectedFixs();
            foreach (FixtureStatus fix in listFix)
            {
                // The log lines are written on the UI thread before the worker starts, because the
                // worker itself writes only to LogFile.
                OutPut(fix.FixtureID, MenuItemOrderCali.Text, Common.Log.Leaver.Info);
            }
            // FTSApplyToolsByLocation runs on a background thread so the menu returns at once and
            // the thread does not keep the process alive on exit; an exception stops the fixtures
            // not yet handled and is only logged.
            System.Threading.Thread thread = new System.Threading.Thread(() =>
            {
                try
                {
                    foreach (FixtureStatus fix in listFix)
                    {
                        _autoLine.FTSApplyToolsByLocation(fix, "power");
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

        #region 右键菜单打开
        /// <summary>
        /// The bed menus (contextMenuStripBed, contextMenuStripBedTFE) show the items the line's
        /// bed has: the TFE shelf and the 3PT bed build theirs from the selection; other lines
        /// open and close the bed.
        /// </summary>
        private void contextMenuStripBed_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SystemSet.StartMode mode = _sysConfig.sysSet.StartModee;
            // The TFE menu is checked first, so it always gets the TFE handler whatever the start
            // mode; the 3PT modes come next, and every other line gets the plain open/close items.
            if (sender == contextMenuStripBedTFE)
            {
                contextMenuStripTFEBed_Opening(sender, e);
            }
            else if (SystemSet.IsLY3PtProj(mode) || mode == SystemSet.StartMode.Format_3PT || mode == SystemSet.StartMode.formation_capacity_3PT)
            {
                contextMenuStrip3PTBed_Opening(sender, e);
            }
            else
            {
                // With no fixture selected, the plain bed menu does not open at all.
                if (LookForSelectedFixs().Count == 0)
                {
                    e.Cancel = true;
                    return;
                }
                MenuItemOpenBed.Visible = true;
                MenuItemCloseBed.Visible = true;
            }
        }

        private void contextMenuStripLineState_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The line-state menu opens only when the current cell maps to a fixture.
            e.Cancel = CurrentCellFix() == null;
        }

        private void contextMenuStripProcessRequest_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            FixtureStatus fix = CurrentCellFix();
            if (fix == null)
            {
                // The menu is cancelled when no fixture is under the current cell, so neither
                // request item can run without a target.
                e.Cancel = true;
                return;
            }
            // A request can be cancelled only once one was made.
            ToolStripCancelReq.Enabled = !string.IsNullOrEmpty(fix.MesRegionName);
        }

        private void contextMenuStripScanBarcode_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The scan-barcode menu likewise opens only on a fixture cell.
            e.Cancel = CurrentCellFix() == null;
        }
        #endregion

        #region 夹具表
        private void dataGridViewFixtureStatus_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks carry a row or column index of -1 and are ignored.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                if (_isAutoLinePlus)
                {
                    // The Plus line handles the double click entirely in its own variant.
                    dataGridViewFixtureStatus_CellDoubleClick_AutolinePlus(sender, e);
                    return;
                }
                // The fixture column's double click shows the device (or its upgrade).
                ViewUpgradeWhenDoubleClice(e);
                int nIndex = RowIndexToFixIndex(e.RowIndex);
                // SelectedFix is raised with the fixture's ID, and the null-conditional call makes
                // it a no-op when nothing subscribes.
                if (nIndex < ListFixStatus.Count)
                {
                    SelectedFix?.Invoke(this, new MiniCellEvent(ListFixStatus[nIndex].FixtureID));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// A click beside the cells clears the selection.
        /// </summary>
        private void dataGridViewFixtureStatus_MouseClick(object sender, MouseEventArgs e)
        {
            // HitTestType None means the click landed on the grid's empty area, outside every cell
            // and header.
            DataGridView.HitTestInfo hit = dataGridViewFixtureStatus.HitTest(e.X, e.Y);
            if (hit.Type == DataGridViewHitTestType.None)
            {
                dataGridViewFixtureStatus.ClearSelection();
            }
        }

        private void dataGridViewFixtureStatus_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                // Both overlays are drawn after the row's own painting; an exception is logged
                // rather than let out of the paint event.
                DrawUpgradeImage(e);
                DrawPlaceLockImage(e);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The floor-temperature grid's values, filled the way the start mode's line reads them.
        /// </summary>
        private void dataGridViewFloorTemp_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // The grid supplies its cells on demand, and a header request with a negative
                // index is skipped.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                if (_isAutoLinePlus)
                {
                    dataGridViewFloorTemp_CellValueNeeded_AutolinePlus(e);
                    return;
                }
                // The first branch that matches the start mode fills the cell; a mode that matches
                // none leaves e.Value unset, so the cell stays blank.
                SystemSet.StartMode mode = _sysConfig.sysSet.StartModee;
                if (mode == SystemSet.StartMode.TSC132Value)
                {
                    dataGridViewFloorTemp_Tsc132ValueNeeded(e);
                }
                else if (mode == SystemSet.StartMode.MTW_5_10_New)
                {
                    dataGridViewFloorTemp_MTW_5ValueNeeded(e);
                }
                else if (SystemSet.IsTJ_Space(mode))
                {
                    dataGridViewFloorTemp_TJ_SpaceValueNeeded(e);
                }
                else if (mode == SystemSet.StartMode.PIEF_2_6_MES)
                {
                    dataGridViewFloorTemp_PIEF_2_6_MESValueNeeded(e);
                }
                else if (SystemSet.Is10PPM(mode))
                {
                    dataGridViewFloorTemp_10PPMValueNeeded(e);
                }
                else if (mode == SystemSet.StartMode.CC_1200)
                {
                    dataGridViewFloorTemp_CC_1200ValueNeeded(e);
                }
                else if (SystemSet.IsFTW(mode))
                {
                    dataGridViewFloorTemp_FTWValueNeeded(e);
                }
                else if (SystemSet.IsWX(mode))
                {
                    dataGridViewFloorTemp_WXValueNeeded(e);
                }
                else if (mode == SystemSet.StartMode.DFDDCR2ChAutoLine)
                {
                    dataGridViewFloorTemp_DFD_DCR_2CHValueNeeded(e);
                }
                else if (mode == SystemSet.StartMode.MELVOFEN112)
                {
                    dataGridViewFloorTemp_MELVOFEN112_MESValueNeeded(e);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Shows the fixtures that reported an error since the last tick in the fixture-error box,
        /// then draws the messages the log boxes hold for the selected fixture (RefreshOutPutOnTime).
        /// </summary>
        private void timerFixError_Tick(object sender, EventArgs e)
        {
            // A tick before the engine exists does nothing.
            if (_autoLine == null)
            {
                return;
            }
            List<int> listFixID;
            // The copy and the Clear happen under one lock on the set itself, so an ID the engine
            // adds after the copy stays for the next tick instead of being cleared unseen, as long
            // as the writers lock the same set.
            lock (_autoLine.HashCountFixError)
            {
                listFixID = _autoLine.HashCountFixError.ToList();
                _autoLine.HashCountFixError.Clear();
            }
            foreach (int nFixID in listFixID)
            {
                // Fixture IDs are 1-based; with 12 fixtures, ID 1 reads ListFixStatus[0], while 0
                // or 13 is skipped.
                if (nFixID < 1 || nFixID > ListFixStatus.Count)
                {
                    continue;
                }
                FixErrorOutPut(ListFixStatus[nFixID - 1].Errorr, richTextBoxFixErrorInfo, nFixID);
            }
            // The output refresh runs on every tick, even when no fixture reported an error.
            RefreshOutPutOnTime();
        }
        #endregion

        #region 启动/停止
        /// <summary>
        /// Starts the line's process: the engine's fixture loop (or the plus line's execution).
        /// </summary>
        public void StartProcess()
        {
            if (_isAutoLinePlus)
            {
                // The Plus line starts its own execution and the plain engine is not started.
                _autoLinePlus.StartExecution();
                return;
            }
            _autoLine.Start();
        }

        /// <summary>
        /// Stops the line's process.
        /// </summary>
        public void StopProcess()
        {
            // StopProcess is also called from FormClosing, so it returns quietly when the engine
            // for the current line type is null.
            if (_isAutoLinePlus)
            {
                if (_autoLinePlus != null)
                {
                    _autoLinePlus.StopExecution();
                }
                return;
            }
            if (_autoLine != null)
            {
                _autoLine.Stop();
            }
        }

        /// <summary>
        /// Shows the start or the stop button as the line is stopped or started, and keeps the
        /// state in the line's ini (MainFrame starts the line again at the next start when it is 1).
        /// </summary>
        public void btnItem(bool bStarted)
        {
            // The start and stop buttons are never visible together; btnConfigSetting_Click reads
            // btnItemStart.Visible as 'stopped' to decide whether settings may be edited.
            btnItemStart.Visible = !bStarted;
            btnItemStop.Visible = bStarted;
            lblStatus.Text = bStarted ? Common.Resource.Resource.start : Common.Resource.Resource.stop;
            if (_isAutoLinePlus)
            {
                // The key "btnItem" gets "1" when started and "0" when stopped; the Plus line
                // writes it through its shared ConfigVariable instance, the plain line through the
                // engine.
                AutoLineLogistics.Static.ConfigVariable.Instance.WriteIni("btnItem", bStarted ? "1" : "0");
            }
            else
            {
                _autoLine.WriteIni("btnItem", bStarted ? "1" : "0");
            }
        }
        #endregion
    }
}
