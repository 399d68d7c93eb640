/*
 * Switches the main window's language, builds the channel-view right-click menu, and handles the
 * status-bar buttons that open child windows and popup panels. RefreshLanguage sets the thread's
 * UI culture from the configured language. It then re-reads every resource-backed caption,
 * rebuilds the context menu through InitRightMenu, and asks each child window that already exists
 * to refresh its own text. Child windows and popup panels are created on first use, kept in fields
 * and reused afterwards, so the null checks in RefreshLanguage only reach windows that have been
 * built. Popups sit in PopupControlHostAboveLeft hosts shown against their button's rectangle on
 * barStatusCurrent. Display and zoom changes come back as events and end in RefreshChlView, which
 * recomputes cell rectangles and repaints the current channel view.
 */
using Common;
using Resource = Common.Resource;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.AdvTree;
using System.Net.Sockets;
using CommonMySql;
using CommonCtrl;
using System.Globalization;
using System.Reflection.Emit;
using System.Linq;
using BTS.CurrentView;
using System.Runtime.ConstrainedExecution;
using System.Security.Permissions;
using System.Data.Sql;
using BTS.Download;
using System.Runtime.InteropServices.ComTypes;
using System.Collections.Concurrent;
using Regedit;

namespace BTS
{
    /// <summary>
    /// 主窗口
    /// </summary>
    public partial class MainFrame : NotifyIconForm
    {
        /// <summary>
        /// 刷新语言
        /// </summary>
        private void RefreshLanguage()
        {
            // The culture is set before any Resource.Resource property is read below, so every
            // caption read afterwards is looked up under the new UI culture. Only the calling
            // thread's culture changes. A language value outside the four cases leaves the
            // previous culture in place, so the captions keep the last language that was set.
            switch (_sysConfig.Language)
            {
                case SysConfigParam.Language_Tpye.CHINESE:
                    System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("zh-CN");
                    break;
                case SysConfigParam.Language_Tpye.ENGLISH:
                    // English uses the neutral "en" culture, while the two Chinese variants use
                    // the region-specific "zh-CN" and "zh-TW".
                    System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("en");
                    break;
                case SysConfigParam.Language_Tpye.TRADITION_CHINESE:
                    System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("zh-TW");
                    break;
                case SysConfigParam.Language_Tpye.KOREAN:
                    System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("ko");
                    break;
                default:
                    break;
            }
            //树
            foreach (NodeEx n in advTree1.Nodes)
            {
                // Nodes are refreshed at three levels here: root, child and grandchild. Each
                // foreach casts to NodeEx, so every node at these levels must be a NodeEx, or the
                // loop throws InvalidCastException and RefreshLanguage stops before the captions
                // below are set.
                n.Refresh();
                foreach (NodeEx n1 in n.Nodes)
                {
                    n1.Refresh();
                    foreach (NodeEx n2 in n1.Nodes)
                    {
                        n2.Refresh();
                    }
                }
            }
            //右键菜单
            InitRightMenu();
            //查询对话框
            if (_hisCndWnd != null)
            {
                // Only windows that already exist are refreshed. The popups built later in this
                // file (zoom, display, alarm and alarm code) call RefreshLanguage when they are
                // constructed, so they also start in the current language.
                _hisCndWnd.RefreshLanguage();
            }
            //结果对话框
            if (_hisResultWnd != null)
            {
                // The history result window and the download window receive the language value as
                // an argument, unlike the parameterless RefreshLanguage calls around them.
                _hisResultWnd.RefreshLanguage(_sysConfig.Language);
            }
            //归零界面
            if (_regionControlZoom != null)
            {
                _regionControlZoom.RefreshLanguage();
            }
            //大辅助通道
            if (_regionControlDisplayLarge != null)
            {
                _regionControlDisplayLarge.RefreshLanguage();
            }
            //小辅助通道
            if (_regionControlDisplaySmall != null)
            {
                _regionControlDisplaySmall.RefreshLanguage();
            }
            //告警界面
            if (_alarmWnd != null)
            {
                _alarmWnd.RefreshLanguage();
            }
            //直接详情
            if (_miniCellWnd != null)
            {
                _miniCellWnd.RefreshLanguage();
            }
            //告警编码对话框
            if (_alarmPrtCode != null)
            {
                _alarmPrtCode.RefreshLanguage();
            }
            //电池匹配
            if (_batteryMatchWnd != null)
            {
                _batteryMatchWnd.RefreshLanguage();
            }
            //通道列表
            if (_listViewWnd != null)
            {
                _listViewWnd.RefreshLanguage();
            }
            //容量排序
            if (_capSortWnd != null)
            {
                _capSortWnd.RefreshLanguage();
            }
            //数据下载详情
            if (_downLoadWnd != null)
            {
                _downLoadWnd.RefreshLanguage(_sysConfig.Language);
            }
            //导出
            if (_exportLgWnd != null)
            {
                _exportLgWnd.RefreshLanguage();
            }
            //数据备份
            if (_backupWnd != null)
            {
                _backupWnd.RefreshLanguage();
            }
            //盘点
            if (_panStatusWnd != null)
            {
                _panStatusWnd.RefreshLanguage();
            }
            //删除历史记录
            if (_delHisWnd != null)
            {
                _delHisWnd.RefreshLanguage();
            }

            btnMenuFile.Text = Resource.Resource.file;
            btnExit.Text = Resource.Resource.exit;
            btnLanguage.Text = Resource.Resource.language;
            btnChineseSimplified.Tooltip = Resource.Resource.chinese_simplified;
            btnChineseTraditional.Tooltip = Resource.Resource.chinese_traditional;
            btnEnglish.Tooltip = Resource.Resource.english;
            btnKorean.Tooltip = Resource.Resource.Korean;

            btnMenuSettings.Text = Resource.Resource.set;
            btnPrtSet.Text = Resource.Resource.prtSet;
            btnFlowSet.Text = Resource.Resource.flowSet;
            btnGlobalPrt.Text = Resource.Resource.globalPrtSet;
            btnSystemSetting.Text = Resource.Resource.sysSet;

            btnUser.Text = Resource.Resource.user;
            btnLogin.Text = Resource.Resource.userLogin;
            btnPwd.Text = Resource.Resource.chgPwd;
            btnLoginOut.Text = Resource.Resource.userLoginout;
            btnUserManager.Text = Resource.Resource.userManager;

            btnAuthorityMode.Text = Resource.Resource.AuthorityMode;
            // The authority mode menu is relabelled and then hidden on every language refresh, so
            // it stays hidden whatever its earlier visibility was.
            btnAuthorityMode.Visible = false;
            btnAuthorityLocalMode.Text = Resource.Resource.LocalMode;
            btnAuthorityServiceMode.Text = Resource.Resource.ServiceMode;

            btnMenuHelp.Text = Resource.Resource.help;
            btnAbout.Text = Resource.Resource.aboutBTS;
            btnCheckVersion.Text = Resource.Resource.checkVersion;
            // The "(&V)" suffix is appended outside the resource string, so the help item's
            // mnemonic is Alt+V in every language.
            btnViewHelp.Text = Resource.Resource.viewHelp + "(&V)";
            btnDownloadLog.Text = Resource.Resource.downloadLog;
            btnBuildTest.Text = Resource.Resource.buildTest;

            btnTool.Text = Resource.Resource.tools;
            btnRegedit.Text = Resource.Resource.ModeSet;
            btnZwjList.Text = Resource.Resource.zwjList;
            btnDelHisData.Text = Resource.Resource.delHisData;
            btnCali.Text = Resource.Resource.cali;

            StripMenuItemAddSvr.Text = Resource.Resource.addSvr;
            StripMenuItemDelSvr.Text = Resource.Resource.delSvr;
            MenuItemDevManager.Text = Resource.Resource.assetManager;
            MenuItemSvrConfig.Text = Resource.Resource.svrConfig;
            StripMenuItemDelOfflineDev.Text = Resource.Resource.delete;
            StripMenuItemDelAllOfflineDev.Text = Resource.Resource.delAllOfflineDev;
            StripMenuItemUpdateZwjAll.Text = Resource.Resource.upgradeZwj;
            StripMenuItemUpdateZwjEx.Text = Resource.Resource.zwjAutoUpdate;
            StripMenuItemUpdateZwj3X.Text = Resource.Resource.Upgrade3X;
            MenuItemModifyRemark.Text = Resource.Resource.modifyRemark;
            StripMenuItemRestoreZwjStatus.Text = Resource.Resource.restoreZwj;
            StripMenuItemRestartZwj.Text = Resource.Resource.restartZwj;
            StripMenuItemUpdateXwjAll.Text = Resource.Resource.upgradeXwj;
            StripMenuItemUpdateXwjEx.Text = Resource.Resource.xwjAutoUpdate;
            StripMenuItemViewZwjXwj.Text = Resource.Resource.setZwjAndXwj;

            StripMenuItemClearAlarm.Text = Resource.Resource.FreeAlarm;
            StripMenuItemVersion.Text = Resource.Resource.versionInfo;
            MenuItemAddCombMap.Text = Resource.Resource.AddVirMap;
            MenuItemModifyCombMap.Text = Resource.Resource.setVirMap;
            StripMenuItemViewMESBind.Text = Resource.Resource.ViewMESBind;
            StripMenuItemChlColorUndo.Text = Resource.Resource.undo;
            MenuItemEixt.Text = Resource.Resource.exit;

            // The dock bar and its container item are given the same device list caption in one
            // assignment.
            barDevTree.Text = dockContainerItemDevTree.Text = Resource.Resource.devList; ;

            tabItemCurr.Text = Resource.Resource.current;
            tabItemHis.Text = Resource.Resource.history;

            // Color legend panels are keyed by channel color type, and their captions come from
            // ChlColor.Text for that key rather than directly from Resource.
            foreach (KeyValuePair<ChlColor.type, PanelEx> key in _dicColorPanel)
            {
                key.Value.Text = ChlColor.Text(key.Key);
            }

            foreach (ViewButtonItem viewButtonItem in btnView.SubItems)
            {
                // Both Name and Text of each view button are set to the translated view name, so
                // the button's Name changes with the language. Any lookup of these items by Name
                // must use the current language's text.
                viewButtonItem.Name = SysConfigParam.Text(viewButtonItem.ViewType);
                viewButtonItem.Text = SysConfigParam.Text(viewButtonItem.ViewType);
            }
            btnPan.Tooltip = Resource.Resource.panStatus;
            btnDownload.Tooltip = Resource.Resource.dataDownload;
            btnBeep.Tooltip = Resource.Resource.beep;
            btnDisplay.Tooltip = Resource.Resource.displaySetting;
            btnZoom.Tooltip = Resource.Resource.zoom;
            btnExport.Tooltip = Resource.Resource.exportData;
            btnTip.Tooltip = Resource.Resource.message;
            btnBackup.Tooltip = Resource.Resource.autoBackup;
            btnEmail.Text = Resource.Resource.mailset;

            // The status bar is refreshed last, after the culture and all the captions above are
            // in place.
            RefreshStatusBar();
        }

        /// <summary>
        /// 初始化右键菜单
        /// </summary>
        private void InitRightMenu()
        {
            // Builds a new ContextMenuStrip on each call and attaches it to both the small and
            // middle channel panels before the loop runs. Items follow the order of
            // SysConfigParam.AllRigthMenuType. Only types listed in the user's
            // ListDisplayRightMenu get an item, and Line entries become separators. If an
            // exception is thrown, it is logged, and the partly built strip stays attached to the
            // panels.
            try
            {
                // dic maps each parent menu type already created in this pass to its item, so
                // later child types can be placed in its drop-down. A child whose parent was not
                // created, because it is hidden or comes later in the order, is added at the top
                // level instead.
                Dictionary<SysConfigParam.RightMenuType, SysConfigParam.ToolStripRightMenuItem> dic =
                    new Dictionary<SysConfigParam.RightMenuType, SysConfigParam.ToolStripRightMenuItem>();
                // The new strip replaces the previous one on both panels. The Opening and
                // ItemClicked handlers set up in this call are attached to this new strip only.
                this._contextMenuStripChlView = new System.Windows.Forms.ContextMenuStrip();
                this.panelViewSmall.ContextMenuStrip = this._contextMenuStripChlView;
                this.panelViewMiddle.ContextMenuStrip = this._contextMenuStripChlView;
                this._contextMenuStripChlView.Opening += contextMenuStripChlView_Opening;
                // bShowLine starts true, so a separator before any item is dropped. It becomes
                // false each time a top-level item is added and true again after a Line entry,
                // which prevents two separators in a row. Example: for the order A, Line, Line, B
                // with A shown, the menu is A, one separator, B. If A is hidden, the menu is just
                // B, with no leading separator. Items placed inside a drop-down do not change
                // bShowLine.
                bool bShowLine = true;
                foreach (SysConfigParam.RightMenuType rightMenuType in SysConfigParam.AllRigthMenuType)
                {
                    if (_sysConfig.sysSet.ListDisplayRightMenu.Contains(rightMenuType))
                    {
                        //创建
                        SysConfigParam.ToolStripRightMenuItem toolStripMenuItem = new SysConfigParam.ToolStripRightMenuItem();
                        toolStripMenuItem.Name = rightMenuType.ToString();
                        toolStripMenuItem.ShowShortcutKeys = false;
                        toolStripMenuItem.T = rightMenuType;
                        // A configured shortcut is optional. Without an entry in
                        // DicRightMenuShortKey, ShortKey keeps its default.
                        if (_sysConfig.sysSet.DicRightMenuShortKey.ContainsKey(rightMenuType))
                        {
                            toolStripMenuItem.ShortKey = _sysConfig.sysSet.DicRightMenuShortKey[rightMenuType].Key;
                        }
                        // Refresh is called only after Name, T and ShortKey are assigned, so it
                        // sees all three values.
                        toolStripMenuItem.Refresh();
                        // Types in AllSubRightMenuType act as parents. They are registered in dic,
                        // and their drop-down clicks go to the same handler as the strip. A
                        // ContextMenuStrip's ItemClicked is raised only for its own top-level
                        // items, not for items inside a submenu.
                        if (SysConfigParam.AllSubRightMenuType.ContainsKey(rightMenuType))
                        {
                            dic[rightMenuType] = toolStripMenuItem;
                            toolStripMenuItem.DropDownItemClicked += ContextMenuStripChlView_ItemClicked;
                        }
                        // ParentRigthMenuTable maps a child menu type to its parent type. A type
                        // not in the table is always added at the top level.
                        if (SysConfigParam.ParentRigthMenuTable.ContainsKey(rightMenuType))
                        {
                            if (dic.ContainsKey(SysConfigParam.ParentRigthMenuTable[rightMenuType]))
                            {
                                dic[SysConfigParam.ParentRigthMenuTable[rightMenuType]].DropDownItems.Add(toolStripMenuItem);
                            }
                            else
                            {
                                this._contextMenuStripChlView.Items.Add(toolStripMenuItem);
                                bShowLine = false;
                            }
                        }
                        else
                        {
                            this._contextMenuStripChlView.Items.Add(toolStripMenuItem);
                            bShowLine = false;
                        }
                    }
                    else if (rightMenuType == SysConfigParam.RightMenuType.Line)
                    {
                        if (!bShowLine)
                        {
                            ToolStripSeparator toolStripSeparator = new ToolStripSeparator();
                            this._contextMenuStripChlView.Items.Add(toolStripSeparator);
                            //分隔符在添加之前即进行判断。所以在分隔符的基础上在添加分隔符不会显示
                        }
                        bShowLine = true;
                    }
                }
                // ItemClicked is attached once the items are in place. It covers the top-level
                // items, while submenu items arrive through the DropDownItemClicked subscriptions
                // made above.
                this._contextMenuStripChlView.ItemClicked += ContextMenuStripChlView_ItemClicked;
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        /// <summary>
        /// 通道列表右键菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ContextMenuStripChlView_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Separators and any item that is not a ToolStripRightMenuItem fail the cast and
                // are ignored.
                SysConfigParam.ToolStripRightMenuItem toolStripMenuItem = e.ClickedItem as SysConfigParam.ToolStripRightMenuItem;
                if (toolStripMenuItem == null)
                {
                    return;
                }
                // The selected channels, the channel under the mouse and all channels of the
                // current node are gathered at click time. They are passed to OnRigthMenu together
                // with the clicked item and its type.
                List<Channel> list = LookForCurrNodeSelectedChl();
                Channel chlMouseIn = LookForCurrNodeMouseInChl();
                // For a parent type, the strip stays open so its submenu can still be used. Any
                // other item, including a submenu child, hides the strip before OnRigthMenu runs.
                if (!SysConfigParam.AllSubRightMenuType.ContainsKey(toolStripMenuItem.T))//主菜单
                {
                    this._contextMenuStripChlView.Hide();
                }

                OnRigthMenu(toolStripMenuItem.T, chlMouseIn, list, LookForCurrNodeAllChl(), toolStripMenuItem);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void contextMenuStripChlView_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // OnMenuChlViewOpening receives no event arguments and Cancel is not set here, so
                // the menu still opens even if that call throws; the exception is only logged.
                OnMenuChlViewOpening();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 数据下载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from ShowDownLoadWnd is logged, and the click has no further
                // effect.
                ShowDownLoadWnd();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void btnBackup_Click(object sender, EventArgs e)
        {
            try
            {
                // The backup window is created and started only on the first click. Later clicks
                // reuse the same instance with the client dictionary and configuration it was
                // built with.
                if (_backupWnd == null)
                {
                    _backupWnd = new BackupWnd(_dicClient, _sysConfig);
                    _backupWnd.Start();
                }
                // Permission is checked again on every click, so a login, logout or reconnection
                // since the last opening changes whether backup is enabled.
                _backupWnd.EnableBackup = Allow(UserManager.type.Backup);
                if (_backupWnd.Visible)
                {
                    _backupWnd.Activate();
                }
                else
                {
                    _backupWnd.Show();
                    _backupWnd.Activate();
                    // A window that is shown again keeps its previous WindowState, so one hidden
                    // while minimized is restored to Normal here to become visible.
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
        /// 数据导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                // The export window is created and given the configuration only once. Later clicks
                // reuse it.
                if (_exportLgWnd == null)
                {
                    _exportLgWnd = new BTS.CurrentView.LgExport();
                    _exportLgWnd.SysConfig = _sysConfig;
                    AnimateChangeStateManager.Animate(_exportLgWnd, this.barStatusCurrent);
                }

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
                    // The channel selection is copied from the list window only when the export
                    // window opens from hidden. An export window that is already visible keeps the
                    // selection it had, and without a list window the selection is not touched.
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

        #region 菜单
        /// <summary>
        /// 打开公司主页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labelItem1_MarkupLinkClick(object sender, MarkupLinkClickEventArgs e)
        {
            try
            {
                // Opens the home page address through the system's default handler. Any failure,
                // for example no handler for the address, is only logged.
                Process.Start("http://www.vendor.example");
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        #region 信息栏
        #region 归零界面
        /// <summary>
        /// 电池显示比例调整
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnZoom_Click(object sender, EventArgs e)
        {
            try
            {
                // The zoom panel, its popup host and both event subscriptions are created once.
                // Later clicks only show the same host again, so the handlers are never attached
                // twice.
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

                // The popup is placed against the zoom button's display rectangle, looked up by
                // the button's Name in barStatusCurrent, so the button must remain in that bar
                // under that Name.
                Rectangle rect = this.barStatusCurrent.Items[btnZoom.Name].DisplayRectangle;
                _regionHostZoom.Show(this.barStatusCurrent, rect);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        void _regionControlZoom_OnFontZoom(object sender, EventArgs e)
        {
            try
            {
                // A font size change only needs the cell rectangles recomputed and the view
                // repainted.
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
                // The button caption shows the battery size from the shared configuration as a
                // percentage. For example, BatterySize 80 gives "80%". The view is then laid out
                // again at the new size.
                this.btnZoom.Text = _sysConfig.BatterySize.ToString() + "%";
                RefreshChlView();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #endregion
        #region 辅助通道
        /// <summary>
        /// 辅助显示设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDisplay_Click(object sender, EventArgs e)
        {
            try
            {
                // The auxiliary list is filled for the channel under the mouse in the current
                // node, falling back to the node's first channel. With no current client, or with
                // no node or an empty one, chl stays null and the panel is refreshed with null.
                Channel chl = null;
                if (_currentClient != null)
                {
                    chl = LookForCurrNodeMouseInChl();
                    if (chl == null && _currNode != null && _currNode.ListChl.Count > 0)
                    {
                        chl = _currNode.ListChl[0];
                    }
                }
                // Only the LARGE and SMALL view types have a display panel. For any other view
                // type the click does nothing.
                if (_sysConfig.ViewType == SysConfigParam.View_Type.LARGE)
                {
                    InitLartDisplayControl();
                    Rectangle rect = this.barStatusCurrent.Items[this.btnDisplay.Name].DisplayRectangle;
                    // The large panel refreshes its comment check box for the channel as well as
                    // its aux list before it is shown. The small panel only has the list.
                    _regionControlDisplayLarge.checkBoxDBCShowCommentRefresh(chl);
                    _regionControlDisplayLarge.RefreshAuxListBox(chl);
                    _regionHostDisplayLarge.Show(this.barStatusCurrent, rect);
                }
                else if (_sysConfig.ViewType == SysConfigParam.View_Type.SMALL)
                {
                    InitSmallDisplayControl();
                    Rectangle rect = this.barStatusCurrent.Items[this.btnDisplay.Name].DisplayRectangle;
                    _regionControlDisplaySmall.RefreshAuxListBox(chl);
                    _regionHostDisplaySmall.Show(this.barStatusCurrent, rect);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void InitSmallDisplayControl()
        {
            // Creates the small-view display panel and its host only on first call, so callers may
            // invoke it on every click. Both of its change events end in RefreshChlView, and
            // SysConfig is assigned before RefreshLanguage runs.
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

        private void InitLartDisplayControl()
        {
            // Creates the large-view display panel and its host only on first call. Besides the
            // display change event, it subscribes the hide-aux and DBC comment events, which save
            // the configuration before updating the view.
            if (_regionControlDisplayLarge == null)
            {
                _regionControlDisplayLarge = new ViewDisplayLarge();
                _regionControlDisplayLarge.SysConfig = _sysConfig;
                _regionHostDisplayLarge = new PopupControlHostAboveLeft(_regionControlDisplayLarge);
                _regionHostDisplayLarge.ChangeRegion = true;
                _regionControlDisplayLarge.OnDisplayChanged += _regionControlDisplayLarge_OnDisplayChanged;
                _regionControlDisplayLarge.OnHideAuxChanged += _regionControlDisplayLarge_OnHideAuxChanged;
                _regionControlDisplayLarge.OnAuxDBCShowComment += _regionControlDisplayLarge_OnAuxDBCShowComment;
                _regionControlDisplayLarge.RefreshLanguage();
            }
        }
        #endregion
        #region 告警提示
        /// <summary>
        /// 告警提示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTip_Click(object sender, EventArgs e)
        {
            try
            {

                // InitAlarmWnd both builds the alarm window and assigns _regionHostTip, so it must
                // run before that host is shown.
                InitAlarmWnd();
                Rectangle rect = this.barStatusCurrent.Items[this.btnTip.Name].DisplayRectangle;
                _regionHostTip.Show(this.barStatusCurrent, rect);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void InitAlarmWnd()
        {
            if (_alarmWnd == null)
            {
                // The alarm window receives the client dictionary when it is built.
                _alarmWnd = new AlarmWnd(_dicClient);
                _regionHostTip = new PopupControlHostAboveLeft(_alarmWnd);
                _regionHostTip.ChangeRegion = true;
                // The download window reference is handed over once, at creation. The alarm window
                // keeps whatever _downLoadWnd held at that moment, including null, even if the
                // field changes later.
                _alarmWnd.DownloadWnd = _downLoadWnd;
                _alarmWnd.SysConfig = _sysConfig;
                _alarmWnd.RefreshLanguage();
            }
        }
        #endregion
        #region 盘点功能
        private void btnPan_Click(object sender, EventArgs e)
        {
            ShowPanWnd();
        }
        private void ShowPanWnd()
        {
            try
            {
                if (_panStatusWnd == null)
                {
                    // The stocktaking status window is created once, with the configuration and
                    // client dictionary, and then reused.
                    _panStatusWnd = new BTS.Manual.PAN.PanStatusWnd(_sysConfig, _dicClient);
                }
                if (_panStatusWnd.Visible)
                {
                    _panStatusWnd.Activate();
                }
                else
                {
                    // Shown with this form as owner, so WinForms keeps it above the main window
                    // and minimizes and closes it together with the main window.
                    _panStatusWnd.Show(this);
                    if (_panStatusWnd.WindowState == FormWindowState.Minimized)
                    {
                        _panStatusWnd.WindowState = FormWindowState.Normal;
                    }
                }
                // Device counts are refreshed on every call, whether the window was just shown or
                // was already visible.
                _panStatusWnd.RefreshDevCount();
                _panStatusWnd.Focus();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion
        #endregion

        void _regionControlDisplayLarge_OnHideAuxChanged(object sender, EventArgs e)
        {
            try
            {
                // The configuration is saved before the view changes. Only a current view that is
                // a PanelChlView is updated; other view types are left as they are here.
                SaveConfig();
                BTS.ChlView.PanelChlView view = _currView as BTS.ChlView.PanelChlView;
                if (view != null)
                {
                    // Cell rectangles are recomputed after the aux rows are hidden and before
                    // Invalidate, so the repaint uses the new layout.
                    view.HideAllAux();
                    view.ResetAllCellRect();
                    view.Invalidate();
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
                // After saving, the display panel is shown again with its aux list rebuilt for the
                // same channel choice as btnDisplay_Click: the channel under the mouse, otherwise
                // the node's first channel. Unlike the click handler, the large panel's
                // checkBoxDBCShowCommentRefresh is not called here.
                SaveConfig();
                Channel chl = null;
                if (_currentClient != null)
                {
                    chl = LookForCurrNodeMouseInChl();
                    if (chl == null && _currNode != null && _currNode.ListChl.Count > 0)
                    {
                        chl = _currNode.ListChl[0];
                    }
                }
                if (_sysConfig.ViewType == SysConfigParam.View_Type.LARGE)
                {
                    InitLartDisplayControl();
                    Rectangle rect = this.barStatusCurrent.Items[this.btnDisplay.Name].DisplayRectangle;
                    _regionControlDisplayLarge.RefreshAuxListBox(chl);
                    _regionHostDisplayLarge.Show(this.barStatusCurrent, rect);
                }
                else if (_sysConfig.ViewType == SysConfigParam.View_Type.SMALL)
                {
                    InitSmallDisplayControl();
                    Rectangle rect = this.barStatusCurrent.Items[this.btnDisplay.Name].DisplayRectangle;
                    _regionControlDisplaySmall.RefreshAuxListBox(chl);
                    _regionHostDisplaySmall.Show(this.barStatusCurrent, rect);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        void _regionControlDisplayLarge_OnDisplayChanged(object sender, EventArgs e)
        {
            try
            {
                // Display setting changes only require the cell layout to be recomputed and
                // repainted.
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
                // A change in the maximum aux count alters cell sizes, so it goes through the same
                // relayout and repaint.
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

        private void RefreshChlView()
        {
            BTS.ChlView.PanelChlView view = _currView as BTS.ChlView.PanelChlView;
            // The auto-line configuration is copied from the mini cell window only when that
            // window exists and has one. Otherwise the view keeps its current AutoLineConfig.
            if (view != null && _miniCellWnd != null && _miniCellWnd.AutoLineConfig != null)
            {
                view.AutoLineConfig = _miniCellWnd.AutoLineConfig;
            }
            if (view != null)
            {
                // Zoom, display and aux count changes all end here. Rectangles are recomputed
                // before Invalidate, so the repaint uses the new sizes. A current view that is not
                // a PanelChlView is left untouched.
                view.ResetAllCellRect();
                view.Invalidate();
            }
        }

        #region 告警编码
        private void btnBeep_Click(object sender, EventArgs e)
        {
            bool onlyRead = true;
            // A password check for sound and light alarm permission is shown on every click
            // while a client is selected; without one, the panel opens read-only.
            // Cancelling or failing the check does not block the panel; it only opens it
            // read-only.
            if (_currentClient != null)
            {
                // The login dialog checks the password of the client's current user, whose name is
                // converted from the user info bytes, against the sound and light alarm permission
                // added on the next line.
                UserLogin login = new UserLogin(_currentClient, StrChg.ByteToStr(_currentClient.UserInfo.User, true), UserLogin.type.CheckPwd, _sysConfig);
                login.PopedomTypeList.Add(UserManager.type.SoundLightAlarm);
                onlyRead = login.ShowDialog() != DialogResult.OK;
            }
            // The alarm code panel, its popup host and both event handlers are created only on
            // first use.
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
            Rectangle rect = this.barStatusCurrent.Items[this.btnBeep.Name].DisplayRectangle;
            _regionHostAlarm.Show(this.barStatusCurrent, rect);
            // onlyRead is set on every click after Show, so each opening reflects that click's
            // password check rather than an earlier one.
            _alarmPrtCode.onlyRead = onlyRead;
            _alarmPrtCode.RefreshOnlyRead();

            // This RefreshBeebBtn belongs to the alarm code panel, not to the MainFrame method of
            // the same name below.
            _alarmPrtCode.RefreshBeebBtn();
        }

        private void RefreshBeebBtn()
        {
            // The image keys "Beep" and "UnBeep" must exist in imageListBeep. A missing key makes
            // the lookup return null and leaves the button without an image.
            if (_sysConfig.IsBeep)
            {
                btnBeep.Image = imageListBeep.Images["Beep"];
            }
            else
            {
                btnBeep.Image = imageListBeep.Images["UnBeep"];
            }
        }


        void _alarmPrtCode_OnPrtCodeChanged(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// 检查权限
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        private bool Allow(UserManager.type t)
        {
            // In WCF service start mode, a connected client is granted ViewVersion, sysSet,
            // DevRemark and SetZwjXwj even before its login state is reported. Every other type,
            // and every other start mode, falls through to the checks below.
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.WCFService)
            {
                if (_currentClient != null && _currentClient.Connected)
                {
                    //WCF启动方式下只要连接上，可能还没及时更新到登录状态
                    if (t == UserManager.type.ViewVersion ||
                        t == UserManager.type.sysSet ||
                        t == UserManager.type.DevRemark ||
                        t == UserManager.type.SetZwjXwj)
                    {
                        return true;
                    }
                }
            }
            // With no client, a disconnected client, or no logged-in user, every permission is
            // denied apart from the four WCF exceptions above. For example, in service mode with a
            // connected but not logged-in client, Allow(type.sysSet) is true and
            // Allow(type.Backup) is false.
            if (_currentClient == null || !_currentClient.Connected || !_currentClient.IsUserLogin)
            {
                return false;
            }
            // The final decision comes from UserManager.Allow, using the user group's admin flag
            // and its Popedom value for the requested type.
            return BTS.UserManager.Allow(_currentClient.UserGroup.IsAdmin, _currentClient.UserGroup.Popedom, t, false);
        }

        protected override void DefWndProc(ref Message m)
        {
            try
            {
                // Exceptions thrown during default message processing are logged instead of
                // leaving the message loop.
                base.DefWndProc(ref m);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }


        }

        /// <summary>
        /// 本函数外必须加上try，如果外部执行while等可能导致无限循环直到关闭窗口，才可以杀死进程
        /// </summary>
        /// <param name="m"></param>
        public void OnWndProc(ref Message m)
        {
            try
            {
                // Copy-data messages are unpacked and forwarded. Message 20090 goes to the
                // download window. Anything else gets default processing.
                switch (m.Msg)
                {
                    case (int)Common.WndDefine.MsgType.WM_COPYDATA:
                        {
                            WndDefine.COPYDATASTRUCT_NDA scds = new WndDefine.COPYDATASTRUCT_NDA();
                            // GetLParam marshals the structure that lParam points to into a new
                            // COPYDATASTRUCT_NDA; the instance created on the line above only
                            // supplies the type.
                            scds = (WndDefine.COPYDATASTRUCT_NDA)m.GetLParam(scds.GetType());
                            // dwData is cast to int and passed, with the unconverted lpData, to
                            // OnPreOrNextChlNda.
                            OnPreOrNextChlNda((int)scds.dwData, scds.lpData);
                        }
                        break;
                    case 20090:
                        {
                            // WParam and LParam are cast to int and passed straight to
                            // OnExportProgress. _downLoadWnd must already exist; otherwise the
                            // null reference exception is caught and logged below.
                            _downLoadWnd.OnExportProgress((int)m.WParam, (int)m.LParam);
                        }
                        break;
                    default:
                        {
                            // base.DefWndProc here is the base form's method, not this class's
                            // DefWndProc override, so that override's logging does not apply. The
                            // catch below logs any exception instead.
                            base.DefWndProc(ref m);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }

        }
    }
}
