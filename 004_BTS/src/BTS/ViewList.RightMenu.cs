/*
 * Builds and dispatches the channel grid's right-click menu, keyboard shortcuts, clipboard
 * copy/paste and double-click for the ViewList form. InitRightMenu creates the context menu from
 * the configured item list, and opening the menu lets ChlViewRightMenu refresh each entry against
 * the current selection. Clicks and matching shortcut keys both end in OnRigthMenu, which routes
 * each menu type to a ChlViewRightMenu action. Every path reads the selection the same way: the
 * grid's row indexes are mapped into the _listChl row list, so grid rows and _listChl entries must
 * stay aligned. Copy, barcode paste and barcode delete work on the grid selection and _listChl
 * directly.
 */
using Common;
using Resource = Common.Resource;
using CommonCtrl;
using Network;
using Regedit;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace BTS
{
    public partial class ViewList : Form
    {
        /// <summary>
        /// Collects the distinct channels behind the selected cells, with one entry per row no
        /// matter how many of its cells are selected; for example, three cells spread over rows 2
        /// and 5 give two channels. Cells whose row index is outside _listChl, such as header cells
        /// at -1, are skipped.
        /// </summary>
        private List<Channel> LookForSelectChl()
        {
            List<Channel> listChl = new List<Channel>();
            // If the loop throws, the error is logged and whatever was gathered so far is still
            // sorted and returned, so callers get a possibly partial list and never null.
            try
            {
                foreach (DataGridViewCell cell in dataGridView.SelectedCells)
                {
                    if (cell.RowIndex >= 0 && cell.RowIndex < _listChl.Count)
                    {
                        Channel chl = _listChl[cell.RowIndex].Chl;
                        if (!listChl.Contains(chl)) listChl.Add(chl);
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            // Sorting by device, unit and then channel ID gives every action the same order no
            // matter what order the cells were clicked in; callers such as LookForCurrChl rely on
            // index 0 being the lowest channel.
            return listChl.OrderBy(table => table.DevID).ThenBy(table => table.UnitID).ThenBy(table => table.ChlID).ToList();

        }

        /// <summary>
        /// Same walk as LookForSelectChl, but it returns the grid row items themselves rather than
        /// their channels, so their display fields can be reached, with the same ordering.
        /// </summary>
        public List<ListChlItem> LookForSelectChlItem()
        {
            List<ListChlItem> listChlItem = new List<ListChlItem>();
            try
            {
                foreach (DataGridViewCell cell in dataGridView.SelectedCells)
                {
                    if (cell.RowIndex >= 0 && cell.RowIndex < _listChl.Count)
                    {
                        ListChlItem item = _listChl[cell.RowIndex];
                        if (!listChlItem.Contains(item)) listChlItem.Add(item);
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return listChlItem.OrderBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();

        }

        /// <summary>
        /// Picks the one channel an action should focus on: the current cell's row, but only while
        /// that cell is still selected and its row maps into _listChl.
        /// </summary>
        private Channel LookForCurrChl()
        {
            Channel chl = null;
            if (dataGridView.CurrentCell != null &&
                dataGridView.CurrentCell.Selected &&
                dataGridView.CurrentCell.RowIndex >= 0 &&
                dataGridView.CurrentCell.RowIndex < _listChl.Count)
            {
                chl = _listChl[dataGridView.CurrentCell.RowIndex].Chl;
            }
            // With no usable current cell, the lowest selected channel in device/unit/channel
            // order is used; the result stays null when nothing is selected.
            if (chl == null)
            {
                List<Channel> listChl = LookForSelectChl();
                if (listChl.Count > 0)
                {
                    chl = listChl[0];
                }
            }
            return chl;
        }


        /// <summary>
        /// Rebuilds _contextMenuStripChlView from SysConfigParam.AllRigthMenuType, keeping only the
        /// types found in the user's ListDisplayRightMenu. The order of AllRigthMenuType therefore
        /// sets the menu order, and a parent type has to come before its children for them to nest
        /// under it.
        /// </summary>
        public void InitRightMenu()
        {
            try
            {
                // Holds the parent items created so far, keyed by type, so that child types met
                // later in the loop can be attached to their drop-downs.
                Dictionary<SysConfigParam.RightMenuType, SysConfigParam.ToolStripRightMenuItem> allMenuItem =
                    new Dictionary<SysConfigParam.RightMenuType, SysConfigParam.ToolStripRightMenuItem>();
                _contextMenuStripChlView = new System.Windows.Forms.ContextMenuStrip();

                // Hooked before any item is added so that every opening refreshes enabled and
                // visible state through contextMenuStripChlView_Opening.
                _contextMenuStripChlView.Opening
                    += new System.ComponentModel.CancelEventHandler(contextMenuStripChlView_Opening);

                // Tracks whether the last thing added to the top level was a separator; it keeps
                // runs of break entries from producing stacked separators.
                bool br = false;
                foreach (SysConfigParam.RightMenuType t in SysConfigParam.AllRigthMenuType)
                {
                    // Only a break entry that is absent from the display list becomes a separator.
                    // A second break with no top-level item added in between is swallowed, because
                    // the flag is cleared only when a top-level item is added.
                    if (t == SysConfigParam.RightMenuType._break_ &&
                        !_sysConfig.sysSet.ListDisplayRightMenu.Contains(t))
                    {
                        if (!br)
                        {
                            ToolStripSeparator ts = new ToolStripSeparator();
                            _contextMenuStripChlView.Items.Add(ts);
                        }
                        br = true;
                        continue;
                    }
                    if (!_sysConfig.sysSet.ListDisplayRightMenu.Contains(t)) continue;

                    SysConfigParam.ToolStripRightMenuItem tsm = new SysConfigParam.ToolStripRightMenuItem();
                    tsm.Name = t.ToString();
                    tsm.ShowShortcutKeys = false;
                    tsm.T = t;
                    // A configured shortcut key is stored on the item for display; the key press
                    // itself is handled in dataGridView_KeyDown, not by the menu.
                    if (_sysConfig.sysSet.DicRightMenuShortKey.ContainsKey(t))
                    {
                        tsm.ShortKey = _sysConfig.sysSet.DicRightMenuShortKey[t].Key;
                    }
                    tsm.Refresh();
                    // Types that own a sub-menu are registered as parents, and their drop-down
                    // clicks go to the same handler as top-level clicks so sub-items reach
                    // OnRigthMenu too.
                    if (SysConfigParam.AllSubRightMenuType.ContainsKey(t))
                    {
                        allMenuItem[t] = tsm;
                        tsm.DropDownItemClicked
                            += new System.Windows.Forms.ToolStripItemClickedEventHandler(ContextMenuStripChlView_ItemClicked);
                    }
                    // A child whose parent was not displayed, or was not yet created, falls back
                    // to the top level rather than being dropped.
                    if (SysConfigParam.ParentRigthMenuTable.ContainsKey(t))
                    {
                        if (allMenuItem.ContainsKey(SysConfigParam.ParentRigthMenuTable[t]))
                        {
                            // Adding to a parent's drop-down leaves the separator flag unchanged,
                            // since nothing new appeared at the top level.
                            allMenuItem[SysConfigParam.ParentRigthMenuTable[t]].DropDownItems.Add(tsm);
                        }
                        else
                        {
                            _contextMenuStripChlView.Items.Add(tsm);
                            br = false;
                        }
                    }
                    else
                    {
                        _contextMenuStripChlView.Items.Add(tsm);
                        br = false;
                    }
                }

                //列折叠
                SysConfigParam.ToolStripRightMenuItem tsmifold =
                               new SysConfigParam.ToolStripRightMenuItem();
                // The column-fold entry is appended last in every case, whatever the display list
                // holds, with its drop-down clicks routed to the shared handler.
                tsmifold.Name = SysConfigParam.RightMenuType.ColFold.ToString();
                tsmifold.ShowShortcutKeys = false;
                tsmifold.T = SysConfigParam.RightMenuType.ColFold;
                tsmifold.Refresh();
                tsmifold.DropDownItemClicked
                    += new System.Windows.Forms.ToolStripItemClickedEventHandler(ContextMenuStripChlView_ItemClicked);
                _contextMenuStripChlView.Items.Add(tsmifold);

                //全局事件挂载
                _contextMenuStripChlView.ItemClicked
                    += new System.Windows.Forms.ToolStripItemClickedEventHandler(ContextMenuStripChlView_ItemClicked);
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Shared handler for top-level clicks and for parent drop-down clicks; in the second case
        /// e.ClickedItem is the sub-item. Items that are not ToolStripRightMenuItem, such as
        /// separators, are ignored.
        /// </summary>
        private void ContextMenuStripChlView_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                SysConfigParam.ToolStripRightMenuItem menuItem = e.ClickedItem as SysConfigParam.ToolStripRightMenuItem;
                if (menuItem == null) return;

                // The selection is read again at click time, so the action uses the grid state as
                // it is now rather than as it was when the menu opened.
                List<Channel> listChl = LookForSelectChl();
                Channel currChl = LookForCurrChl();
                // Clicking an entry that owns a sub-menu leaves the menu open so a child can be
                // picked; any other entry closes it before its action runs.
                if (!SysConfigParam.AllSubRightMenuType.ContainsKey(menuItem.T))
                {
                    _contextMenuStripChlView.Hide();
                }

                OnRigthMenu(menuItem.T, currChl, listChl, menuItem);
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Runs before the menu is shown, so each entry can be enabled, hidden or relabelled for
        /// the current selection.
        /// </summary>
        private void contextMenuStripChlView_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                List<Channel> listChl = LookForSelectChl();
                Channel currChl = LookForCurrChl();
                // Only top-level items and their direct children are refreshed; items nested
                // deeper are not visited here.
                foreach (object item in _contextMenuStripChlView.Items)
                {
                    if (item is SysConfigParam.ToolStripRightMenuItem)
                    {
                        ChlViewRightMenu.OnMenuChlViewOpening((SysConfigParam.ToolStripRightMenuItem)item, _sysConfig, _currentClient, _currNode, currChl, listChl, false);
                        foreach (SysConfigParam.ToolStripRightMenuItem subItem in ((SysConfigParam.ToolStripRightMenuItem)item).DropDownItems)
                        {
                            if (subItem != null)
                            {
                                ChlViewRightMenu.OnMenuChlViewOpening(subItem, _sysConfig, _currentClient, _currNode, currChl, listChl, false);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Runs an action for every shortcut whose key and modifiers both match the press; if two
        /// actions share a combination, both run. Control.ModifierKeys gives the modifiers held at
        /// that moment.
        /// </summary>
        private void dataGridView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                List<Channel> listChl = LookForSelectChl();
                Channel currChl = LookForCurrChl();
                // The menu item is passed as null, so actions that need the clicked item take a
                // different path or do nothing when started from the keyboard.
                foreach (KeyValuePair<SysConfigParam.RightMenuType, SysConfigParam.ShortCutKey> item in _sysConfig.sysSet.DicRightMenuShortKey)
                {
                    if (item.Value.ModifierKeys == ModifierKeys &&
                        item.Value.Key == e.KeyCode)
                    {
                        OnRigthMenu(item.Key, currChl, listChl, null);
                    }
                }
                // The configuration is saved on every key press in the grid, whether or not a
                // shortcut matched.
                SaveConfig();
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 对右键菜单进行分发
        /// </summary>
        private void OnRigthMenu(SysConfigParam.RightMenuType t,
            Channel currChl, List<Channel> listChl,
            SysConfigParam.ToolStripRightMenuItem menuItem)
        {
            // Unknown types, and parent entries that only open a sub-menu, end in the default
            // branch and do nothing.
            switch (t)
            {
                case SysConfigParam.RightMenuType.StartSingle:
                    // In Control start mode the single-start entry opens the status-control box
                    // instead of starting the channels directly; both routes receive every channel
                    // in the view as well as the selection.
                    if (_sysConfig.sysSet.StartModee ==SystemSet.StartMode.Control)
                    {
                        ChlViewRightMenu.ViewStatusControlBox(_sysConfig, _currentClient, currChl, listChl, LookForAllChl(), _currNode);
                    }
                    else
                    {
                        ChlViewRightMenu.OnMenuStartSingle(_sysConfig, _currentClient, currChl, listChl, LookForAllChl(), _currNode, false);
                    }

                    break;
                case SysConfigParam.RightMenuType.CycleStart:
                    ChlViewRightMenu.OnMenuCycleStart(_sysConfig, _currentClient, currChl, listChl, false);
                    break;
                case SysConfigParam.RightMenuType.StopSingle:
                    ChlViewRightMenu.OnMenuStopSingle(_sysConfig, _currentClient, currChl, listChl, false);
                    break;
                case SysConfigParam.RightMenuType.StartAll:
                    // Start-all works from the current tree node and every channel in the view,
                    // not only the selected ones.
                    ChlViewRightMenu.OnMenuStartAll(_sysConfig, _currNode, _currentClient, currChl, LookForAllChl(), false);
                    break;
                case SysConfigParam.RightMenuType.StartFloor:
                    // Floor start is passed null in place of a channel list, so it relies on the
                    // node and the current channel only.
                    ChlViewRightMenu.OnMenuStartFloor(_sysConfig, _currNode, _currentClient, currChl, null, false);
                    break;
                case SysConfigParam.RightMenuType.StopAll:
                    // Stop-all receives every channel in the view; OnMenuStopAll decides whether
                    // to stop by device or channel by channel.
                    OnMenuStopAll(currChl, LookForAllChl());
                    break;
                case SysConfigParam.RightMenuType.Parall:
                    // Parallel and temperature-box actions also get the clicked menu item, which
                    // is null when they are reached through a shortcut.
                    ChlViewRightMenu.OnMenuParall(_sysConfig, _currentClient, menuItem, _currNode, listChl);
                    break;
                case SysConfigParam.RightMenuType.FreeParall:
                    ChlViewRightMenu.OnMenuFreeParall(_sysConfig, _currentClient, menuItem, _currNode, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.SetTempBox:
                    ChlViewRightMenu.OnMenuSetTempBox(_sysConfig, _currentClient, menuItem, _currNode, listChl);
                    break;
                case SysConfigParam.RightMenuType.FreeTempBox:
                    ChlViewRightMenu.OnMenuFreeTempBox(_sysConfig, _currentClient, menuItem, _currNode, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.Cont:
                    ChlViewRightMenu.OnMenuContinue(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.HisCont:
                    ChlViewRightMenu.OnMenuHisContinue(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.NegativePressure_Cont:
                    ChlViewRightMenu.OnMenuNegativePressureContinue(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.Jump:
                    ChlViewRightMenu.OnMenuJump(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.JumpNext:
                    ChlViewRightMenu.OnMenuJumpNext(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.Move:
                    ChlViewRightMenu.OnMenuMove(_sysConfig, _currentClient, listChl, _currNode);
                    break;
                case SysConfigParam.RightMenuType.ResetStep:
                    ChlViewRightMenu.OnMenuResetStep(_sysConfig, _currentClient, currChl, listChl, _currNode);
                    break;
                case SysConfigParam.RightMenuType.ResetBarcode:
                    // After the reset call, the local barcode text and flag of each selected row
                    // are cleared so the grid shows the change at once. The rows are found by
                    // server IP and channel, and any channel without a row is skipped.
                    ChlViewRightMenu.OnMenuResetBarcode(_sysConfig, _currentClient, listChl, this);
                    foreach (Channel chlItem in listChl)
                    {
                        ViewList.ListChlItem item = LookForChl(chlItem.SvrIP, chlItem);
                        if (item != null)
                        {
                            item.Barcode = string.Empty;
                            item.HaveBarcode = false;
                        }
                    }
                    break;
                case SysConfigParam.RightMenuType.ChlCopy:
                    ChlViewRightMenu.OnMenuChlCopy(_sysConfig, _currentClient, currChl, listChl, _currNode);
                    break;
                case SysConfigParam.RightMenuType.Lock:
                    ChlViewRightMenu.OnMenuLock(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.UnLock:
                    ChlViewRightMenu.OnMenuUnLocK(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.Light:
                    ChlViewRightMenu.OnMenuLight(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.UnLight:
                    ChlViewRightMenu.OnMenuUnLight(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.ResetAlarm:
                    OnMenuResetAlarm(currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.Map:
                    ChlViewRightMenu.OnMenuMap(_sysConfig, _currentClient, _currNode);
                    break;
                case SysConfigParam.RightMenuType.ChlInfo:
                    ChlViewRightMenu.OnMenuChlInfo(_sysConfig, _currentClient, currChl, listChl, ProductVersion.ToString());
                    break;
                case SysConfigParam.RightMenuType.ClearFlag:
                    ChlViewRightMenu.OnMenuCLearFlag(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.SaveAsNda:
                    ChlViewRightMenu.OnMenuSaveAsNda(_sysConfig, _currentClient, listChl, _downLoadWnd, ProductVersion.ToString());
                    break;
                case SysConfigParam.RightMenuType.SaveAsExcel:
                    ChlViewRightMenu.OnMenuSaveAsExcel(_sysConfig, _currentClient, listChl, _downLoadWnd, ProductVersion.ToString());
                    break;
                case SysConfigParam.RightMenuType.SaveAsPdf:
                    {
                        // The PDF, HTML, graph, project and summary exports all go through
                        // OnMenuSaveAsReport and differ only in the export type passed.
                        ChlViewRightMenu.OnMenuSaveAsReport(_sysConfig, _currentClient, listChl, _downLoadWnd, ProductVersion.ToString(), SystemDA.ExportType.PDF);
                    }
                    break;
                case SysConfigParam.RightMenuType.SaveAsHtml:
                    {
                        ChlViewRightMenu.OnMenuSaveAsReport(_sysConfig, _currentClient, listChl, _downLoadWnd, ProductVersion.ToString(), SystemDA.ExportType.HTML);
                    }
                    break;
                case SysConfigParam.RightMenuType.SaveAsGraph:
                    {
                        ChlViewRightMenu.OnMenuSaveAsReport(_sysConfig, _currentClient, listChl, _downLoadWnd, ProductVersion.ToString(), SystemDA.ExportType.RecordGraph);
                    }
                    break;
                case SysConfigParam.RightMenuType.SaveRPTProject:
                    {
                        ChlViewRightMenu.OnMenuSaveAsReport(_sysConfig, _currentClient, listChl, _downLoadWnd, ProductVersion.ToString(), SystemDA.ExportType.RPTPROJECT);
                    }
                    break;
                case SysConfigParam.RightMenuType.SaveSummaryPdf:
                    {
                        ChlViewRightMenu.OnMenuSaveAsReport(_sysConfig, _currentClient, listChl, _downLoadWnd, ProductVersion.ToString(), SystemDA.ExportType.Summary);
                    }
                    break;
                case SysConfigParam.RightMenuType.JMReport:
                    ChlViewRightMenu.OnMenuJmReport(_sysConfig, _currentClient, listChl, _downLoadWnd, ProductVersion.ToString());
                    break;
                case SysConfigParam.RightMenuType.Export:
                    {
                        // The serial number comes from the row of the lowest selected channel, and
                        // stays empty if nothing is selected or that row cannot be found.
                        string sn = string.Empty;
                        if (listChl.Count > 0)
                        {
                            ViewList.ListChlItem listChlItem = LookForChl(listChl[0].SvrIP, listChl[0]);
                            if (listChlItem != null)
                            {
                                sn = listChlItem.SN;
                            }
                        }
                        ChlViewRightMenu.OnMenuExport(_sysConfig, _currentClient, listChl, sn);
                    }
                    break;

                case SysConfigParam.RightMenuType.DCIR:
                    ChlViewRightMenu.OnMenuDCIR(_sysConfig, _currentClient, listChl, true);
                    break;
                case SysConfigParam.RightMenuType.BCO:
                    ChlViewRightMenu.OnMenuBCO(_sysConfig, _currentClient, listChl, true);
                    break;
                case SysConfigParam.RightMenuType.GF:
                    ChlViewRightMenu.OnMenuGF(_sysConfig, _currentClient, listChl, true);
                    break;
                case SysConfigParam.RightMenuType.Resistance:
                    {
                        ChlViewRightMenu.OnMenuSaveAsReport(_sysConfig, _currentClient, listChl, _downLoadWnd, ProductVersion.ToString(), SystemDA.ExportType.Resistance);
                    }
                    break;
                case SysConfigParam.RightMenuType.CyclePauseReport:
                    {
                        // Builds the label passed to the cycle-pause report from the running
                        // product version.
                        string company = string.Format("BTSClient {0}({1})(R3)", ProductVersion.ToString(), "2021.07.02");
                        ChlViewRightMenu.OnCyclePauseReport(_sysConfig, _currentClient, _currNode, company);
                    }
                    break;
                case SysConfigParam.RightMenuType.CurveCompare:
                    {
                        ChlViewRightMenu.OnMenuCurveCompare(_sysConfig, _currentClient, listChl, true);
                    }
                    break;
                case SysConfigParam.RightMenuType.Rss:
                    {
                        string sn = string.Empty;
                        // Same lookup as the export branch: the serial number of the first
                        // selected channel's row, otherwise an empty string.
                        if (listChl.Count > 0)
                        {
                            ViewList.ListChlItem listChlItem = LookForChl(listChl[0].SvrIP, listChl[0]);
                            if (listChlItem != null)
                            {
                                sn = listChlItem.SN;
                            }
                        }
                        ChlViewRightMenu.OnMenuRss(_sysConfig, _currentClient, listChl, sn, false);
                    }
                    break;
                case SysConfigParam.RightMenuType.SetUnit:
                    // Units are refreshed and OnUnitSet is raised only when the set-unit dialog
                    // reports success, so listeners are not told about a cancelled change.
                    if (ChlViewRightMenu.OnMenuSetUnit(_sysConfig, _currentClient, listChl))
                    {
                        RefreshUnit();
                        if (OnUnitSet != null)
                            OnUnitSet(this, new EventArgs());
                    }
                    break;
                case SysConfigParam.RightMenuType.ViewLog:
                    ChlViewRightMenu.OnMenuViewLog(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.ViewData:
                    {
                        ChlViewRightMenu.OnMenuViewData(_sysConfig, _currentClient, currChl, listChl, _downLoadWnd, ProductVersion.ToString());
                    }
                    break;

                case SysConfigParam.RightMenuType.SetReservePause:
                    ChlViewRightMenu.OnMenuSetReservePause(_sysConfig, _currentClient, currChl, listChl);
                    break;

                case SysConfigParam.RightMenuType.CancelReservePause:
                    ChlViewRightMenu.OnMenuCancelReservePause(_sysConfig, _currentClient, currChl, listChl);
                    break;

                case SysConfigParam.RightMenuType.EnablePausePreTime:
                    ChlViewRightMenu.OnMenuEnablePausePreTime(_sysConfig, _currentClient, currChl, listChl);
                    break;

                case SysConfigParam.RightMenuType.CancelPausePreTime:
                    ChlViewRightMenu.OnMenuCancelPausePreTime(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.StartMES:
                    ChlViewRightMenu.OnMenuStartMES(_sysConfig, _currentClient, currChl, listChl, LookForAllChl(), _currNode);
                    break;
                case SysConfigParam.RightMenuType.MBStart:
                    ChlViewRightMenu.OnMenuMBStart(_sysConfig, _currNode, _currentClient, currChl, LookForAllChl(), false);
                    break;
                case SysConfigParam.RightMenuType._Bms_Send_Bin:
                    // The number of child entries under the clicked item is passed along. menuItem
                    // is null when this is reached through a keyboard shortcut; that path is skipped.
                    if (menuItem == null)
                        break;
                    ChlViewRightMenu.OnSendBmsDataFrame(_sysConfig, _currentClient, currChl, listChl, menuItem.DropDownItems.Count);
                    break;
                case SysConfigParam.RightMenuType._Bms_Send_SelectBin:
                    ChlViewRightMenu.OnAllSendBin(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType._Bms_Send_Dbc:
                    ChlViewRightMenu.OnSendDbcGeneral(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType._Bms_Stop_Bin:
                    // Same guard as the send branch: the child-entry count exists only on a
                    // clicked menu item.
                    if (menuItem == null)
                        break;
                    ChlViewRightMenu.OnStopBmsDataFrame(_sysConfig, _currentClient, currChl, listChl, menuItem.DropDownItems.Count);
                    break;
                case SysConfigParam.RightMenuType._Bms_Stop_All:
                    ChlViewRightMenu.OnAllStopBms(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType._Can_Stop_SendCan:
                    ChlViewRightMenu.OnStopSendCanData(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType._Can_Common_Set:
                    ChlViewRightMenu.OnCommonSet(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType._Rs485_Send_Bin:
                    ChlViewRightMenu.OnSendRs485Bin(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType._Rs485_Stop_SendRs485:
                    ChlViewRightMenu.OnStopSendRs485Data(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.BinDataHistory:
                    ChlViewRightMenu.OnBinDataHistory(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.BarcodeAndPrtCount:
                    ChlViewRightMenu.OnMenuBarcodeAndPrtCount(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.CopyOnly:
                    // Copy uses the grid selection directly, so it needs no channel list.
                    OnCopy();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// When the current node is a single device, meaning a device node whose type is not __All,
        /// a device-level stop-all is sent for that node. Otherwise each channel in the list is
        /// stopped one by one, and from the dispatcher that list is every channel in the view.
        /// </summary>
        private void OnMenuStopAll(Channel currChl, List<Channel> listChl)
        {
            if (_currNode.NodeType == NodeEx.type.device &&
                _currNode.DeviceType != NodeEx.devType.__All)
            {
                ChlViewRightMenu.OnMenuStopAll(_sysConfig, _currentClient, _currNode, currChl);
            }
            else
            {
                ChlViewRightMenu.OnMenuStopSingle(_sysConfig, _currentClient, currChl, listChl, false);
            }

        }

        private void OnMenuResetAlarm(Channel chl, List<Channel> listChl)
        {
            ChlViewRightMenu.OnMenuResetAlarm(_sysConfig, _currentClient, chl, listChl);
        }
        /// <summary>
        /// Raises OnSaveConfig if anyone subscribes; with no subscriber nothing is saved.
        /// </summary>
        private void SaveConfig()
        {
            if (OnSaveConfig != null)
                OnSaveConfig(this, new EventArgs());
        }

        private void MenuCopy_Click(object sender, EventArgs e)
        {
            OnCopy();
        }
        /// <summary>
        /// Copies the selection as tab-separated text. Rows run from the lowest to the highest
        /// selected row, but rows with no selected cell are left out entirely, and only visible
        /// columns holding at least one selected cell become fields.
        /// </summary>
        private void OnCopy()
        {
            try
            {
                if (dataGridView.SelectedCells.Count <= 0)
                {
                    // An empty selection puts an empty string on the clipboard, which replaces
                    // what was there before.
                    Clipboard.SetDataObject("", true);
                    return;
                }
                // The minimums start at 100000 so that the first selected index replaces them, and
                // the maximums start at 0.
                int minRow = 100000, maxRow = 0,
                    minCell = 100000, maxCell = 0;
                Dictionary<int, Dictionary<int, DataGridViewCell>> cells =
                    new Dictionary<int, Dictionary<int, DataGridViewCell>>();
                List<int> selectCol = new List<int>();
                foreach (DataGridViewCell cell in dataGridView.SelectedCells)
                {
                    if (cell.RowIndex < minRow) minRow = cell.RowIndex;
                    if (cell.RowIndex > maxRow) maxRow = cell.RowIndex;
                    if (cell.ColumnIndex < minCell) minCell = cell.ColumnIndex;
                    if (cell.ColumnIndex > maxCell) maxCell = cell.ColumnIndex;
                    if (!cells.ContainsKey(cell.RowIndex))
                    {
                        cells[cell.RowIndex] = new Dictionary<int, DataGridViewCell>();
                    }
                    if (!cells[cell.RowIndex].ContainsKey(cell.ColumnIndex))
                    {
                        cells[cell.RowIndex][cell.ColumnIndex] = cell;
                    }
                    // Records every column that holds at least one selected cell; a column is
                    // output only if it appears here.
                    if (!selectCol.Contains(cell.ColumnIndex)) selectCol.Add(cell.ColumnIndex);
                }
                string strDat = string.Empty;
                for (int rIndex = minRow; rIndex <= maxRow; rIndex++)
                {
                    if (cells.ContainsKey(rIndex))
                    {
                        // Example: with cells (row 0, col 1) and (row 2, col 3) selected, row 0
                        // gives "v" plus a tab plus an empty field, row 1 is skipped, and row 2
                        // gives an empty field, a tab and "w". An unselected cell inside a kept
                        // column is output as an empty field.
                        for (int cIndex = minCell; cIndex <= maxCell; cIndex++)
                        {
                            if (dataGridView.Columns[cIndex].Visible && selectCol.Contains(cIndex))
                            {
                                if (cells[rIndex].ContainsKey(cIndex) &&
                                    cells[rIndex][cIndex].Value != null)
                                {
                                    strDat += cells[rIndex][cIndex].Value.ToString();
                                }
                                // No tab follows the field in the highest selected column, even
                                // when an earlier column ends the visible output.
                                if (cIndex != maxCell)
                                    strDat += "\t";
                            }
                        }
                        strDat += Environment.NewLine;
                    }
                }
                // Passing true keeps the text on the clipboard after the application exits.
                Clipboard.SetDataObject(strDat, true);
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void menuScanBarcodePaste_Click(object sender, EventArgs e)
        {
            OnPaste();
        }
        /// <summary>
        /// Pastes clipboard lines as barcodes into consecutive rows, starting at the current cell's
        /// row and going down.
        /// </summary>
        private void OnPaste()
        {
            try
            {
                if (dataGridView.CurrentCell == null) return;
                string strDat = Clipboard.GetText();
                // If any character of this set appears anywhere in the clipboard text, the whole
                // paste is refused and the set is shown to the user, so no row is changed.
                string exceptchar = @"^\/:*?""<>|";
                for (int i = 0; i < strDat.Length; i++)
                {
                    if (exceptchar.Contains(strDat.Substring(i, 1)))
                    {
                        MessageBox.Show(string.Format("{0}:\n{1}", Resource.Resource.ExceptionChar, exceptchar));
                        return;
                    }
                }

                // Splitting on newline with empty entries removed skips blank lines, and the Trim
                // below strips the trailing carriage return of Windows line endings. For example,
                // "A\r\nB\r\n" pasted at row 5 gives rows 5 and 6 the barcodes "A" and "B".
                string[] temp = strDat.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                int row = dataGridView.CurrentCell.RowIndex;
                int col = dataGridView.CurrentCell.ColumnIndex;
                int i2 = 0;
                for (int i = row; i < dataGridView.RowCount; i++)
                {
                    // Filling stops at whichever runs out first, the pasted lines or the grid
                    // rows.
                    if (i2 >= temp.Count()) break;
                    _listChl[i].Chl.Barcode = temp[i2].Trim();
                    i2++;
                }
                // The new barcodes are saved before the grid is repainted.
                SaveNewBarcode();
                this.dataGridView.Invalidate();
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(string.Format("menuScanBarcodePaste_Click {0}", ex.ToString()));
            }
        }
        /// <summary>
        /// Double-clicking a channel row opens its channel information, after the user holds the
        /// ViewChlInfo permission for that channel.
        /// </summary>
        private void dataGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < _listChl.Count)
                {
                    // The column is taken from the current cell rather than from the event, and a
                    // double-click in a barcode column is left alone so it can be edited there.
                    ListParamCol paramCol = dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex] as ListParamCol;
                    if (paramCol != null && paramCol.ColType == ListParam.type.Barcode)
                    {
                        return;
                    }
                    // Shows the login dialog again and again until the logged-in user is allowed
                    // to view this channel; cancelling the dialog ends the action without showing
                    // anything.
                    while (!ChlViewRightMenu.Allow(_currentClient, UserManager.type.ViewChlInfo, _listChl[e.RowIndex].Chl))
                    {
                        UserLogin frm = new UserLogin(_currentClient, StrChg.ByteToStr(_currentClient.UserInfo.User), UserLogin.type.Login, SysConfig);
                        if (frm.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                    }
                    Channel currChl = LookForCurrChl();
                    List<Channel> listChl = LookForSelectChl();
                    ChlViewRightMenu.OnMenuChlInfo(_sysConfig, _currentClient, currChl, listChl, ProductVersion.ToString());
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Clears the in-memory barcode of each selected row's channel; a row with several selected
        /// cells is simply cleared more than once.
        /// </summary>
        private void MenuScanDelBarcode_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewCell cell in dataGridView.SelectedCells)
                {
                    if (cell.RowIndex >= 0 && cell.RowIndex < _listChl.Count)
                    {
                        _listChl[cell.RowIndex].Chl.Barcode = string.Empty;
                    }
                }
                // Repaints the grid so the emptied barcodes show without waiting for the next
                // refresh.
                this.dataGridView.Invalidate();
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
    }
}
