/*
 * Wires the channel view's right-click menu and the toolbar buttons of the main control to their
 * popups and windows, and handles window messages that ask to open data for a neighbouring
 * channel. InitRightMenu builds one shared ContextMenuStrip from the configured menu types. Clicks
 * on its items and its submenu items all go through ContextMenuStripChlView_ItemClicked to
 * OnRigthMenu. The zoom, display, alarm and beep popups and the backup and PAN status windows are
 * created on first use and kept in fields for reuse, and the popups' change events end in
 * RefreshChlView. Allow grants features based on start mode, connection, login and user group
 * rights.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

using System.Windows.Forms;
using Newtonsoft.Json;
using System.Web;
using Log;
using Common;
using CommonCtrl;
using DevComponents.DotNetBar;
using DevComponents.AdvTree;
using Network;
using BTS.Download;
using BTS.CurrentView;
using DBC.Core;
using BTS.ExportCsv;
using BTS.ChlView;
using BTSZipSharp;
using SevenZip;
using SevenZip.Compression.LZMA;
using BTS.Manual.PAN;
using Bramedor.AEx;
using WCFManager;
namespace BTS
{
    public partial class MainUc : UserControl
    {
        /// <summary>
        /// Builds the channel view menu by walking SysConfigParam.AllRigthMenuType in order, so
        /// that order fixes the menu order. A type gets an item only if it is in
        /// ListDisplayRightMenu. Types with submenus are kept in dic, so that child types found in
        /// ParentRigthMenuTable are placed in their parent's DropDownItems. A child whose parent is
        /// not shown, or that comes before its parent in the walk, falls back to the top level.
        /// </summary>
        private void InitRightMenu()
        {
            try
            {
                Dictionary<SysConfigParam.RightMenuType, SysConfigParam.ToolStripRightMenuItem> dic =
                    new Dictionary<SysConfigParam.RightMenuType, SysConfigParam.ToolStripRightMenuItem>();

                // One strip serves both the small and middle panel views, so both show the same
                // items and share one Opening handler.
                _contextMenuStripChlView = new ContextMenuStrip();
                panelViewSmall.ContextMenuStrip = _contextMenuStripChlView;
                panelViewMiddle.ContextMenuStrip = _contextMenuStripChlView;
                _contextMenuStripChlView.Opening += new CancelEventHandler(contextMenuStripChlView_Opening);

                // Starts as true so that a leading Split, or several Splits in a row, add no
                // separator. Only a top-level item resets it; a child placed in a submenu does
                // not. Example: shown A, then Split, Split, then shown B gives A, one separator,
                // B.
                bool lastIsSplit = true;
                foreach (SysConfigParam.RightMenuType t in SysConfigParam.AllRigthMenuType)
                {
                    // Split entries that are not in the display list fall through to the separator
                    // branch below.
                    if (_sysConfig.sysSet.ListDisplayRightMenu.Contains(t))
                    {
                        SysConfigParam.ToolStripRightMenuItem tsm =
                            new SysConfigParam.ToolStripRightMenuItem();
                        tsm.Name = t.ToString();
                        tsm.ShowShortcutKeys = false;
                        tsm.T = t;
                        // A shortcut is set only when one is configured for this type; otherwise
                        // ShortKey keeps its default.
                        if (_sysConfig.sysSet.DicRightMenuShortKey.ContainsKey(t))
                        {
                            tsm.ShortKey = _sysConfig.sysSet.DicRightMenuShortKey[t].Key;
                        }
                        // Refresh runs once the type and the optional shortcut have been assigned.
                        tsm.Refresh();

                        // Parents also get the shared handler on their own drop-down, because the
                        // strip's ItemClicked event fires only for its direct items, not for
                        // submenu items. A repeated type overwrites its earlier dic entry.
                        if (SysConfigParam.AllSubRightMenuType.ContainsKey(t))
                        {
                            dic[t] = tsm;
                            tsm.DropDownItemClicked += ContextMenuStripChlView_ItemClicked;
                        }
                        if (SysConfigParam.ParentRigthMenuTable.ContainsKey(t))
                        {
                            if (dic.ContainsKey(SysConfigParam.ParentRigthMenuTable[t]))
                            {
                                dic[SysConfigParam.ParentRigthMenuTable[t]].DropDownItems.Add(tsm);
                            }
                            else
                            {
                                _contextMenuStripChlView.Items.Add(tsm);
                                lastIsSplit = false;
                            }
                        }
                        else
                        {
                            _contextMenuStripChlView.Items.Add(tsm);
                            lastIsSplit = false;
                        }
                    }
                    else if (t == SysConfigParam.RightMenuType.Split)
                    {
                        if (!lastIsSplit)
                        {
                            ToolStripSeparator ts = new ToolStripSeparator();
                            _contextMenuStripChlView.Items.Add(ts);
                        }
                        lastIsSplit = true;
                    }
                }
                // Subscribed after all items exist. Top-level clicks arrive here; submenu clicks
                // arrive through the DropDownItemClicked handlers attached above.
                _contextMenuStripChlView.ItemClicked += ContextMenuStripChlView_ItemClicked;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Shared handler for top-level and submenu clicks. It ignores items that are not
        /// ToolStripRightMenuItem, such as separators. It collects the selected channels, the
        /// channel under the mouse and all channels of the current node, then hands them to
        /// OnRigthMenu with the item's type.
        /// </summary>
        void ContextMenuStripChlView_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                SysConfigParam.ToolStripRightMenuItem tsmi = e.ClickedItem as SysConfigParam.ToolStripRightMenuItem;
                if (tsmi == null) return;


                List<Channel> listSel = LookForCurrNodeSelectedChl();
                Channel chlMouseIn = LookForCurrNodeMouseInChl();
                // Parent items leave the strip open so their drop-down can still be used; every
                // other item closes the menu before its action runs.
                if (!SysConfigParam.AllSubRightMenuType.ContainsKey(tsmi.T))
                {
                    _contextMenuStripChlView.Hide();
                }
                OnRigthMenu(tsmi.T, chlMouseIn, listSel, LookForCurrNodeAllChl(), tsmi);


            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Lets OnMenuChlViewOpening adjust the items each time the menu opens; the event is not
        /// cancelled here.
        /// </summary>
        private void contextMenuStripChlView_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                OnMenuChlViewOpening();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 下载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            try
            {
                ShowDownLoadWnd();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The backup window is created and started once, then reused. EnableBackup is computed
        /// again on every click, so a change in login or rights takes effect.
        /// </summary>
        private void btnBackup_Click(object sender, EventArgs e)
        {
            try
            {
                if (_backupWnd == null)
                {
                    _backupWnd = new Download.BackupWnd(_dicClient, _sysConfig);
                    _backupWnd.Start();
                }
                _backupWnd.EnableBackup = Allow(UserManager.type.Backup);
                // A visible window is only activated. A hidden one is shown, activated and
                // restored if it is minimized.
                if (_backupWnd.Visible)
                {
                    _backupWnd.Activate();
                }
                else
                {
                    _backupWnd.Show();
                    _backupWnd.Activate();
                    if (_backupWnd.WindowState == FormWindowState.Minimized)
                    {
                        _backupWnd.WindowState = FormWindowState.Normal;
                    }
                }
                _backupWnd.Focus();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {

                // _exportLgWnd is used without a null check, so it must already exist before this
                // button can be clicked.
                if (_exportLgWnd.Visible)
                {
                    if (_exportLgWnd.WindowState == FormWindowState.Minimized)
                    {
                        _exportLgWnd.WindowState = FormWindowState.Normal;
                    }
                    _exportLgWnd.Activate();
                }
                else
                {
                    // The list view selection is copied only when the window is about to be shown,
                    // so a window that is already open keeps its earlier selection.
                    if (_listViewWnd != null)
                    {
                        _exportLgWnd.ListSelectChl = _listViewWnd.LookForSelectChlItem();
                    }

                    _exportLgWnd.Show();

                    if (_exportLgWnd.WindowState == FormWindowState.Minimized)
                    {
                        _exportLgWnd.WindowState = FormWindowState.Normal;
                    }
                }
                _exportLgWnd.Focus();
            }
            catch (Exception ex)
            {

                LogFile.LogErr(ex.ToString());
            }
        }

        private void labelItem1_MarkupLinkClick(object sender, MarkupLinkClickEventArgs e)
        {
            try
            {
                // Opens the link with the shell's default handler; a failure is only logged.
                System.Diagnostics.Process.Start("http://www.vendor.example");
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void btnZoom_Click(object sender, EventArgs e)
        {
            try
            {
                // The popup is anchored to a Rectangle sender. Any other sender, such as the
                // button itself, does nothing here.
                if (sender is Rectangle)
                {
                    // The zoom popup, its host and its event subscriptions are created only once,
                    // so the handlers are never attached twice.
                    if (_regionControlZoom == null)
                    {
                        _regionControlZoom = new ViewZoom();
                        _regionControlZoom.SysConfig = _sysConfig;
                        _regionHostZoom = new PopupControlHostAboveLeft(_regionControlZoom);
                        _regionHostZoom.ChangeRegion = true;
                        _regionControlZoom.OnBatteryZoom += _regionControlZoom_OnBatteryZoom;
                        _regionControlZoom.OnFontZoom += _regionControlZoom_OnFontZoom;
                        _regionControlZoom.RefreshLanguage();
                    }
                    _regionHostZoom.Show((Rectangle)sender);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// A font zoom and a battery zoom both only re-lay out and repaint the current panel view.
        /// </summary>
        void _regionControlZoom_OnFontZoom(object sender, EventArgs e)
        {
            try
            {
                RefreshChlView();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        void _regionControlZoom_OnBatteryZoom(object sender, EventArgs e)
        {
            try
            {
                RefreshChlView();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Chooses the channel shown in the display popup. It uses the channel under the mouse, or
        /// failing that the first channel of the current node. It stays null when there is no
        /// client or the node has no channels.
        /// </summary>
        private void btnDisplay_Click(object sender, EventArgs e)
        {
            try
            {
                Channel chlTem = null;
                if (_currentClient != null)
                {
                    chlTem = LookForCurrNodeMouseInChl();
                    if (chlTem == null)
                    {
                        if (_currNode != null && _currNode.ListChl.Count > 0)
                        {
                            chlTem = _currNode.ListChl[0];
                        }
                    }
                }


                // Only the Large and Small view types have a display popup; any other view type
                // does nothing.
                if (_sysConfig.ViewType == SysConfigParam.View_Type.Large)
                {
                    InitLargeDisplayControl();
                    _regionControlDisplayLarge.checkBoxDBCShowCommentRefresh(chlTem);
                    _regionControlDisplayLarge.RefreshAuxListBox(chlTem);
                    // The popup contents are refreshed even when the sender is not a Rectangle,
                    // but the popup is shown only for a Rectangle.
                    if (sender is Rectangle)
                    {
                        _regionHostDisplayLarge.Show((Rectangle)sender);
                    }
                }
                else if (_sysConfig.ViewType == SysConfigParam.View_Type.Small)
                {
                    InitSmallDisplayControl();
                    _regionControlDisplaySmall.RefreshAuxListBox(chlTem);
                    if (sender is Rectangle)
                    {
                        _regionHostDisplaySmall.Show((Rectangle)sender);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Creates the small display popup and its host on the first call only; later calls return
        /// at once and add no second subscription.
        /// </summary>
        private void InitSmallDisplayControl()
        {
            if (_regionControlDisplaySmall == null)
            {
                _regionControlDisplaySmall = new ViewDisplaySmall();
                _regionHostDisplaySmall = new PopupControlHostAboveLeft(_regionControlDisplaySmall);
                _regionHostDisplaySmall.ChangeRegion = true;
                _regionControlDisplaySmall.OnDisplayChanged += _regionControlDisplaySmall_OnDisplayChanged;
                _regionControlDisplaySmall.OnMaxAuxCountChanged += _regionControlDisplaySmall_OnMaxAuxCountChanged;
                _regionControlDisplaySmall.SysConfig = _sysConfig;
                _regionControlDisplaySmall.RefreshLanguage();
            }
        }

        /// <summary>
        /// Same one-time setup for the large popup, which also reports aux hiding and DBC comment
        /// changes.
        /// </summary>
        private void InitLargeDisplayControl()
        {
            if (_regionControlDisplayLarge == null)
            {
                _regionControlDisplayLarge = new ViewDisplayLarge();
                _regionHostDisplayLarge = new PopupControlHostAboveLeft(_regionControlDisplayLarge);
                _regionHostDisplayLarge.ChangeRegion = true;
                _regionControlDisplayLarge.OnDisplayChanged += _regionControlDisplayLarge_OnDisplayChanged;
                _regionControlDisplayLarge.OnHideAuxChanged += _regionControlDisplayLarge_OnHideAuxChanged;
                _regionControlDisplayLarge.OnAuxDBCShowComment += _regionControlDisplayLarge_OnAuxDBCShowComment;
                _regionControlDisplayLarge.SysConfig = _sysConfig;
                _regionControlDisplayLarge.RefreshLanguage();
            }
        }

        /// <summary>
        /// 报警
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTip_Click(object sender, EventArgs e)
        {
            try
            {
                InitAlarmWnd();
                // sender is cast to Rectangle without a type check, so any other sender throws and
                // the exception is logged.
                _regionHostTip.Show((Rectangle)sender);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void InitAlarmWnd()
        {
            // The alarm popup gets the client dictionary, the download window and the config once,
            // when it is first created.
            if (_alarmWnd == null)
            {
                _alarmWnd = new CurrentView.AlarmWnd(_dicClient);
                _regionHostTip = new PopupControlHostAboveLeft(_alarmWnd);
                _regionHostTip.ChangeRegion = true;
                _alarmWnd.DownloadWnd = _downLoadWnd;
                _alarmWnd.SysConfig = _sysConfig;
                _alarmWnd.RefreshLanguage();
            }
        }

        private void btnPan_Click(object sender, EventArgs e)
        {
            // No try block here because ShowPanWnd catches and logs its own exceptions.
            ShowPanWnd();
        }

        /// <summary>
        /// 弹出PAN状态托盘
        /// </summary>
        private void ShowPanWnd()
        {
            try
            {
                // Created once and reused. It is shown with this control as owner, and
                // RefreshDevCount runs on every call, whether the window was just opened or was
                // already visible.
                if (_panStatusWnd == null)
                {
                    _panStatusWnd = new PanStatusWnd(_sysConfig, _dicClient);
                }
                if (_panStatusWnd.Visible)
                {
                    _panStatusWnd.Activate();
                }
                else
                {
                    _panStatusWnd.Show(this);

                    if (_panStatusWnd.WindowState == FormWindowState.Minimized)
                    {
                        _panStatusWnd.WindowState = FormWindowState.Normal;
                    }
                }
                _panStatusWnd.RefreshDevCount();
                _panStatusWnd.Focus();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Saves the config before changing the view. Hiding aux cells, recomputing cell rectangles
        /// and repainting happen only when the current view is a PanelChlView.
        /// </summary>
        void _regionControlDisplayLarge_OnHideAuxChanged(object sender, EventArgs e)
        {
            try
            {
                SaveConfig();
                PanelChlView panelview = _currView as PanelChlView;
                if (panelview != null)
                {
                    panelview.HideAllAux();
                    panelview.ResetAllCellRect();
                    panelview.Invalidate();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        void _regionControlDisplayLarge_OnAuxDBCShowComment(object sender, EventArgs e)
        {
            try
            {
                // Saves the config, then looks up the channel under the mouse again when a client
                // exists.
                SaveConfig();
                if (_currentClient != null)
                {
                    LookForCurrNodeMouseInChl();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Every display or aux-count change from either popup ends in the same layout refresh.
        /// </summary>
        void _regionControlDisplayLarge_OnDisplayChanged(object sender, EventArgs e)
        {
            try
            {
                RefreshChlView();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        void _regionControlDisplaySmall_OnMaxAuxCountChanged(object sender, EventArgs e)
        {
            try
            {
                RefreshChlView();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        void _regionControlDisplaySmall_OnDisplayChanged(object sender, EventArgs e)
        {
            try
            {
                RefreshChlView();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 刷新当前通道显示控件，用当前控件为面板显示非通道控件时将不起作用
        /// </summary>
        public void RefreshChlView()
        {
            // When the mini cell window has an AutoLineConfig, it is copied into the panel view
            // before the cell rectangles are reset, so the new layout uses it. Nothing happens
            // when the current view is not a PanelChlView.
            PanelChlView panelView = _currView as PanelChlView;
            if ((panelView != null) && (_miniCellWnd != null) && (_miniCellWnd.AutoLineConfig != null))
            {
                panelView.AutoLineConfig = _miniCellWnd.AutoLineConfig;
            }
            if (panelView != null)
            {
                panelView.ResetAllCellRect();
                panelView.Invalidate();
            }
        }

        private void btnBeep_Click(object sender, EventArgs e)
        {
            // Asks for the password along with the sound-light alarm right. A cancel or failure
            // still opens the popup, but in read-only mode; so does a click with no client.
            bool onlyRead = true;
            if (_currentClient != null)
            {
                // The check asks for the current user's password, and the dialog must grant
                // SoundLightAlarm for the result to be OK.
                UserLogin userLogin = new UserLogin(_currentClient, StrChg.ByteToStr(_currentClient.UserInfo.User, true), UserLogin.type.CheckPwd, _sysConfig);
                userLogin.PopedomTypeList.Add(UserManager.type.SoundLightAlarm);

                onlyRead = (userLogin.ShowDialog() != DialogResult.OK);
            }

            // The password dialog runs before this check, so it appears even when no popup
            // follows.
            if (sender is Rectangle)
            {
                if (_alarmPrtCode == null)
                {
                    _alarmPrtCode = new ViewAlarmPrtCode();
                    _regionHostAlarm = new PopupControlHostAboveLeft(_alarmPrtCode);
                    _regionHostAlarm.ChangeRegion = true;
                    _alarmPrtCode.OnPrtCodeChanged += _alarmPrtCode_OnPrtCodeChanged;
                    _alarmPrtCode.UpdateBeebBtnEvent += _alarmPrtCode_UpdateBeebBtnEvent;
                    _alarmPrtCode.SysConfig = _sysConfig;
                    _alarmPrtCode.RefreshLanguage();
                }
                _regionHostAlarm.Show((Rectangle)sender);
                // onlyRead is applied after every Show, so the popup reflects the latest dialog
                // result before its controls and beep button are refreshed.
                _alarmPrtCode.onlyRead = onlyRead;
                _alarmPrtCode.RefreshOnlyRead();
                _alarmPrtCode.RefreshBeebBtn();
            }
        }

        private void RefreshBeebBtn()
        {
        }


        void _alarmPrtCode_OnPrtCodeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// In Mode_DS with a connected client, ViewVersion, sysSet, DevRemark and SetZwjXwj are
        /// granted without login. In all other cases the client must be connected and logged in,
        /// and UserManager.Allow decides from the user group's admin flag and rights.
        /// </summary>
        public bool Allow(UserManager.type t)
        {
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.Mode_DS)
            {
                if (_currentClient != null && _currentClient.Connected)
                {
                    if (t == UserManager.type.ViewVersion || t == UserManager.type.sysSet || t == UserManager.type.DevRemark)
                    {
                        return true;
                    }
                    else if (t == UserManager.type.SetZwjXwj)
                    {
                        return true;
                    }
                }
            }

            // A null, disconnected or not-logged-in client is refused every right.
            if (_currentClient == null || !_currentClient.Connected || !_currentClient.IsUserLogin)
            {
                return false;
            }

            return UserManager.Allow(_currentClient.UserGroup.IsAdmin, _currentClient.UserGroup.Popedom, t, false);
        }


        /// <summary>
        /// Wraps the default window procedure so that an exception thrown there is logged instead
        /// of leaving the message loop.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            try
            {
                base.DefWndProc(ref m);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Handles messages forwarded to this control. WM_COPYDATA carries a request to step to a
        /// neighbouring channel. Message 20090 passes WParam and LParam as ints to the download
        /// window's export progress. Any other message goes to base.DefWndProc.
        /// </summary>
        public void OnWndProc(ref Message m)
        {
            try
            {
                switch (m.Msg)
                {
                    case Common.WndDefine.WM_COPYDATA:
                        {

                            Common.WndDefine.COPYDATASTRUCT_NDA cds =
                                new Common.WndDefine.COPYDATASTRUCT_NDA();
                            Type t = cds.GetType();
                            // GetLParam marshals the structure that LParam points to into
                            // COPYDATASTRUCT_NDA. Its dwData becomes the direction code and lpData
                            // the text to parse.
                            cds = (Common.WndDefine.COPYDATASTRUCT_NDA)m.GetLParam(t);
                            OnPreOrNextChlNda((int)cds.dwData, cds.lpData);
                            break;
                        }
                    case 20090:
                        _downLoadWnd.OnExportProgress((int)m.WParam, (int)m.LParam);
                        break;
                    default:
                        base.DefWndProc(ref m);
                        break;
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// strMsg must have exactly four dash-separated fields. Field 0 is a device uid, field 1
        /// feeds GetUnitId and field 2 is the channel number. Example: "A-B-C" has three fields, so
        /// it is logged as unparsable and ignored. Non-numeric fields make Convert throw, and the
        /// exception is logged by OnWndProc.
        /// </summary>
        private void OnPreOrNextChlNda(int nType, string strMsg)
        {
            LogFile.LogHit(string.Format("收到消息:{0}", strMsg));
            string[] strSplit = strMsg.Split('-');

            if (strSplit.Count() != 4)
            {
                LogFile.LogErr(string.Format("无法解析的消息:{0}", strMsg));
                return;
            }
            // One uid gives both the device type and the device id.
            DevType.type nType1 = (DevType.type)ValueValidate.GetDevTypeFromDevUid(Convert.ToUInt32(strSplit[0]));
            ushort nDevId = ValueValidate.GetDevIDFromDevUid(Convert.ToUInt32(strSplit[0]));
            Channel channel =
                _currentClient.LookForChl(nType1, nDevId,
                Common.ValueValidate.GetUnitId(Convert.ToInt32(strSplit[1])), Convert.ToInt32(strSplit[2]));
            if (channel == null)
            {
                LogFile.LogErr(string.Format("通道{0}-{1}-{2}-{3}不存在", nType1, nDevId, Common.ValueValidate.GetUnitId(Convert.ToInt32(strSplit[1])), Convert.ToInt32(strSplit[2])));
                return;
            }
            // The neighbour is found by its position in the device's channel list, not by adding
            // to the channel number.
            List<Channel> listAllChl = _currentClient.LookForChls(nType1, nDevId);
            int index = listAllChl.IndexOf(channel);
            Channel chlRet = null;
            // 9625 moves one position forward and 9624 one position back; any other code leaves
            // chlRet null, and nothing happens. Example: with 8 channels and the current one at
            // index 7, 9625 gives index 8, which is past the end, so a tip is shown and no data is
            // opened.
            if (nType == 9625)
            {
                index++;
                if (index >= listAllChl.Count)
                {
                    new Tip() { TipMsg = Common.Resource.Resource.firstChl }.Show();
                    return;
                }
                chlRet = listAllChl[index];
            }
            else if (nType == 9624)
            {
                index--;
                if (index < 0)
                {
                    new Tip() { TipMsg = Common.Resource.Resource.lastChl }.Show();
                    return;
                }
                chlRet = listAllChl[index];
            }

            if (chlRet == null) return;
            // DA2 is true for device types at or above BTS_4000_8_16. It is also true when
            // UseBTSDAEx is on and the server is the loopback address or NDC download is allowed.
            bool DA2 = false;
            if (channel.DevType >= DevType.type.BTS_4000_8_16)
                DA2 = true;
            else
            {
                if (_sysConfig.sysSet.UseBTSDAEx)
                    if ((_currentClient.SvrIP == "127.0.0.1") || _currentClient.AllowDownloadNdc)
                        DA2 = true;
            }
            if (DA2)
            {
                // A remote server without NDC download permission drops the request without any
                // message.
                if (_currentClient.SvrIP != "127.0.0.1" && !_currentClient.AllowDownloadNdc)
                    return;

                // On the loopback server the data viewer opens directly. Otherwise a save-as ndax
                // task is queued and the download window is shown.
                if (_currentClient.SvrIP == "127.0.0.1")
                {
                    ChlViewRightMenu.ViewDataBTSDAEx(_sysConfig, _currentClient, chlRet, _downLoadWnd, ProductVersion.ToString());
                }
                else
                {
                    _downLoadWnd.AddSaveAsNdaxTask(chlRet, "", "", false, true);
                    ShowDownLoadWnd();
                }
            }
            else
            {
                if (_currentClient.SvrIP == "127.0.0.1")
                {
                    if ((_sysConfig.sysSet.UseBTSDAEx) || (channel.DevType >= DevType.type.BTS_4000_8_16))
                    {
                        ChlViewRightMenu.ViewDataBTSDAEx(_sysConfig, _currentClient, chlRet, _downLoadWnd, ProductVersion.ToString());
                        return;
                    }
                }
                // Builds a download task for the target channel that opens the file once it has
                // finished.
                DownLoadNdaxWnd downLoadNdaxWnd = new DownLoadNdaxWnd(_sysConfig.DaModel);
                downLoadNdaxWnd.MachineType = "";
                downLoadNdaxWnd.ProductVersion = ProductVersion.ToString();
                downLoadNdaxWnd.SvrIP = _currentClient.SvrIP;
                downLoadNdaxWnd.DeviceType = (DevType.type)chlRet.DevType;
                downLoadNdaxWnd.DevID = chlRet.DevID;
                downLoadNdaxWnd.UnitType = chlRet.UnitType;
                downLoadNdaxWnd.ChlID = (short)chlRet.PhysicsChlID;
                downLoadNdaxWnd.DevCode = 0;
                downLoadNdaxWnd.OpenWhenFinished = true;
                // The remark key is the server IP, the device type's enum name and the device id,
                // joined with underscores. Example: server S, type T, id 3 gives "S_T_3". Without
                // a matching entry, DevRemark is left unset.
                string key = string.Format("{0}_{1}_{2}",
                                    _currentClient.SvrIP,
                                    nType1,
                                    nDevId);
                if (_sysConfig.DicDevRemark.ContainsKey(key))
                {
                    downLoadNdaxWnd.DevRemark = _sysConfig.DicDevRemark[key];
                }

                // Switching TopMost on and then off brings the download window to the front
                // without leaving it always on top.
                _downLoadWnd.TopMost = true;
                _downLoadWnd.TopMost = false;
                _downLoadWnd.AddTask(downLoadNdaxWnd);
                ShowDownLoadWnd();
            }
        }

        private void StatusThread()
        {
            // The status thread runs only in Mode_DSStatus. It is a background thread, so it does
            // not keep the process alive at exit.
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.Mode_DSStatus)
            {
                Thread thread = new Thread(new ThreadStart(StatusThreadDS));
                thread.IsBackground = true;
                thread.Start();
            }
        }
    }
}
