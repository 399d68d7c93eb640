/*
 * Handles the main control's menu, toolbar and colour-panel events. Most handlers wrap their work
 * in try/catch and send any exception to LogFile.LogErr, so a failing action is logged instead of
 * escaping the UI event. The popup handlers recompute which items are enabled, visible or checked
 * each time a menu opens, reading connection, login and permission state from _currentClient,
 * _sysConfig and Allow. Click handlers either open modal dialogs that share _sysConfig and
 * _currentClient and call SaveConfig only on OK, reuse modeless windows created on first use, or
 * launch helper executables from the startup folder. Language buttons store the choice and save
 * it, then RefreshLanguage resets the UI culture and re-reads every caption.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Manager;
using Common;
using Network;
using Steps;
using System.IO;
using System.Threading;
using BTS.WorkStatusUC;
using BTS.MenuBarView;
using BTS.ResultDataUC;
using M.PB;
using CommonRegex = Common.Regex;
using Newtonsoft.Json;
using MySql.Data.MySqlClient;
using SysFrontendADO = BTSDAL.ADO.SysFrontendADO;
using Common.Data;
using Keyence.AutoID.SDK;
using Common.FrmExtesion;
using Crom.Controls;
using BurninChartExtendEntryTypeSpace;
using Merry_BurninIn;
using Send_BurninIn;
using Microsoft.WindowsAPICodePack.Dialogs;
using Regedit;
using Common.DllHelper;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;

namespace BTS
{
    public partial class MainUc : UserControl
    {
        /// <summary>
        /// Only forwards to OnAdvTreeSelectedChange; the catch logs any failure from that method
        /// instead of letting it leave the tree's selection event.
        /// </summary>
        private void advTree1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                OnAdvTreeSelectedChange();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void panelColorChg_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Lets the user pick a new back colour for one channel-state panel. Gates are checked in
        /// order: the AllowChangeChlBlackColor switch, the SetChlColor permission, then the view
        /// type. 列表模式 also needs EnableBackColorInListView, 卡盘模式 and 卡盘宽度 pass straight through,
        /// and any other view type returns. Failing any gate returns without touching the
        /// configuration.
        /// </summary>
        private void ChlColorPanel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (!_sysConfig.sysSet.AllowChangeChlBlackColor)
                    return;
                if (!Allow(UserManager.type.SetChlColor))
                    return;
                if (_sysConfig.ViewType == SysConfigParam.View_Type.列表模式)
                {
                    if (!_sysConfig.sysSet.EnableBackColorInListView)
                        return;
                }
                else if (_sysConfig.ViewType != SysConfigParam.View_Type.卡盘模式 && _sysConfig.ViewType != SysConfigParam.View_Type.卡盘宽度)
                    return;
                // The sender must be a DotNetBar PanelEx; a mouse-down raised by any other control
                // type yields null here and the handler returns.
                DevComponents.DotNetBar.PanelEx panel = sender as DevComponents.DotNetBar.PanelEx;
                if (panel == null)
                    return;
                // The panel's caption, which RefreshLanguage sets from ChlColor.Text for each key
                // of _dicColorPanel, is turned back into a ChlColor.type. A type that is not among
                // those keys is ignored.
                ChlColor.type t = ChlColor.TextToType(panel.Text);
                if (!_dicColorPanel.ContainsKey(t))
                    return;

                // The stored colour is the starting value handed to GetChlColor by reference. Only
                // when it returns true is the possibly changed value written back to DicChlColor,
                // and only then are RefreshChlColor and SaveConfig called. A false return leaves
                // both the stored colour and the saved config as they were.
                Color color = _sysConfig.sysSet.ChlColorInfo.DicChlColor[t].BlackColor;
                if (GetChlColor(e, ref color))
                {
                    _sysConfig.sysSet.ChlColorInfo.DicChlColor[t].BlackColor = color;
                    RefreshChlColor();
                    SaveConfig();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void StripMenuItemChlColorUndo_Click(object sender, EventArgs e)
        {
            try
            {
                OnChlColorUndo();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Same pattern as the other setting buttons: the work lives in OnPrtSetClick and any
        /// exception is logged. Whether the item can be clicked at all is decided in
        /// btnMenuSettings_PopupShowing.
        /// </summary>
        private void btnPrtSet_Click(object sender, EventArgs e)
        {
            try
            {
                OnPrtSetClick();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Reachable only when Allow(FlowTypeSet) passed in btnMenuSettings_PopupShowing.
        /// </summary>
        private void btnFlowSet_Click(object sender, EventArgs e)
        {
            try
            {
                OnFlowSetClick();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// In MidExTwo start mode this item can be enabled without a logged-in user, as long as the
        /// client is connected; see btnMenuSettings_PopupShowing.
        /// </summary>
        private void btnSystemSetting_Click(object sender, EventArgs e)
        {
            try
            {
                OnSystemSetting();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Opens the mail settings dialog modally and hands it the shared _sysConfig and the
        /// current client. Only an OK result triggers SaveConfig, so cancelling does not write the
        /// configuration.
        /// </summary>
        private void btnEmail_Click(object sender, EventArgs e)
        {
            try
            {
                SetMailWnd wnd = new SetMailWnd();
                wnd.SysConfig = _sysConfig;
                wnd.CurrClient = _currentClient;
                if (wnd.ShowDialog() == DialogResult.OK)
                    SaveConfig();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            try
            {
                AboutWnd wnd = new AboutWnd();
                wnd.ShowDialog();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Chooses between two help files by start mode: when IsLY3PtProj returns true for
        /// StartModee, the _3pt file is used. The path is relative, so File.Exists and
        /// Process.Start resolve it against the process's current directory, not StartupPath. A
        /// missing file shows a message box naming the path, unlike the executable launchers below,
        /// which return silently.
        /// </summary>
        private void btnViewHelp_Click(object sender, EventArgs e)
        {
            try
            {
                string fileName = "";
                if (Common.SystemSet.IsLY3PtProj(_sysConfig.sysSet.StartModee))
                {
                    fileName = @"Specification\BTS8.0_3pt.chm";
                }
                else
                {
                    fileName = @"Specification\BTS8.0.chm";
                }
                if (!File.Exists(fileName))
                {
                    MessageBox.Show(String.Format("帮助文档{0}不存在", fileName));
                    return;
                }
                System.Diagnostics.Process.Start(fileName);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The machine-mode window is given the current start mode. RefreshTitle runs after the
        /// window closes, whatever the dialog result.
        /// </summary>
        private void btnRegedit_Click(object sender, EventArgs e)
        {
            try
            {
                RegeditWnd wnd = new RegeditWnd(_sysConfig.sysSet.StartModee);
                wnd.ShowDialog();
                RefreshTitle();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Launches DownloadLog.exe from the application folder; if the file is absent the click
        /// does nothing. The argument string always starts with -CloseWhenFinish. It adds -IP and
        /// the current client's SvrIP when a client exists, and adds -ENGLISH for every language
        /// other than the two Chinese ones. Example: with a client selected and Korean chosen, the
        /// arguments are -CloseWhenFinish, -IP with the client's server IP, then -ENGLISH.
        /// </summary>
        private void btnDownloadLog_Click(object sender, EventArgs e)
        {
            string filePath = System.Windows.Forms.Application.StartupPath + "\\DownloadLog.exe";
            try
            {
                if (!File.Exists(filePath))
                    return;
                string cmd = String.Format(" -CloseWhenFinish");

                if (_currentClient != null)
                    cmd += String.Format(" -IP {0}", _currentClient.SvrIP);
                if (_sysConfig.Language != SysConfigParam.Language_Tpye.Chinese_Pingti
                    && _sysConfig.Language != SysConfigParam.Language_Tpye.Chinese_Fanti)
                    cmd += " -ENGLISH";
                System.Diagnostics.Process.Start(filePath, cmd);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// BuildTest.exe, and BTSDA.exe below, are started without arguments. As with the other
        /// launchers, a missing executable makes the click return silently.
        /// </summary>
        private void btnBuildTest_Click(object sender, EventArgs e)
        {
            string filePath = System.Windows.Forms.Application.StartupPath + "\\BuildTest.exe";
            try
            {
                if (!File.Exists(filePath))
                    return;
                System.Diagnostics.Process.Start(filePath);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void btnBtsDa_Click(object sender, EventArgs e)
        {
            string filePath = System.Windows.Forms.Application.StartupPath + "\\BTSDA.exe";
            try
            {
                if (!File.Exists(filePath))
                    return;
                System.Diagnostics.Process.Start(filePath);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// BTSDAEx.exe receives the selected language as one argument: the literal ####LANGUAGE=
        /// followed by the integer value of _sysConfig.Language, so an enum value of 2 gives
        /// ####LANGUAGE=2. Reordering or renumbering the Language_Tpye members would change what
        /// this program receives.
        /// </summary>
        private void btnBtsDaEx_Click(object sender, EventArgs e)
        {
            string filePath = System.Windows.Forms.Application.StartupPath + "\\BTSDAEx.exe";
            try
            {
                if (!File.Exists(filePath))
                    return;
                System.Diagnostics.Process.Start(filePath, string.Format("{0}{1}", "####LANGUAGE=", (int)_sysConfig.Language));
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Global channel settings dialog, with the same OK-then-SaveConfig behaviour as the mail
        /// dialog. btnMenuSettings_PopupShowing enables it for any connected, logged-in client
        /// without a permission check.
        /// </summary>
        private void btnGlobalPrt_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalPrtWnd wnd = new GlobalPrtWnd();
                wnd.SysConfig = _sysConfig;
                wnd.CurrClient = _currentClient;
                if (wnd.ShowDialog() == DialogResult.OK)
                    SaveConfig();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// bOperate becomes true only when a client exists, its user group is admin and a user is
        /// logged in; otherwise the list window is opened with false. The conditions are evaluated
        /// left to right, so a null client never reaches the UserGroup access.
        /// </summary>
        private void btnZwjList_Click(object sender, EventArgs e)
        {
            try
            {
                bool bOperate = false;
                if (_currentClient != null
                    && _currentClient.UserGroup.IsAdmin
                    && _currentClient.IsUserLogin)
                    bOperate = true;
                ZwjListWnd dlg = new ZwjListWnd(bOperate);
                dlg.ShowDialog();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        //删除历史数据
        private void btnDelHisData_Click(object sender, EventArgs e)
        {
            try
            {
                if (_currentClient.SvrIP != "127.0.0.1")
                    return;
                if (_delHisWnd == null)
                    _delHisWnd = new DelHisDataWnd();
                _delHisWnd.Client = _currentClient;
                _delHisWnd.SysConfig = _sysConfig;
                if (_delHisWnd.Visible)
                    _delHisWnd.Activate();
                else
                {
                    _delHisWnd.Show();
                    if (_delHisWnd.WindowState == FormWindowState.Minimized)
                        _delHisWnd.WindowState = FormWindowState.Normal;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The calibration window is also created once and reused, constructed with MainFrame.Title
        /// and Language_Tpye.None. Unlike the history-deletion window, a visible but minimized
        /// instance is restored to Normal before Activate. Its error log entry is prefixed with the
        /// handler name.
        /// </summary>
        private void btnCali_Click(object sender, EventArgs e)
        {
            try
            {
                if (_nwCaliUIWnd == null)
                    _nwCaliUIWnd = new NwCaliUI.NwCaliUI(MainFrame.Title, SysConfigParam.Language_Tpye.None);
                if (_nwCaliUIWnd.Visible)
                {
                    if (_nwCaliUIWnd.WindowState == FormWindowState.Minimized)
                        _nwCaliUIWnd.WindowState = FormWindowState.Normal;
                    _nwCaliUIWnd.Activate();
                }
                else
                {
                    _nwCaliUIWnd.Show();
                    if (_nwCaliUIWnd.WindowState == FormWindowState.Minimized)
                        _nwCaliUIWnd.WindowState = FormWindowState.Normal;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(String.Format("btnCali_Click {0}", ex.ToString()));
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// User management dialog bound to the current client. btnUser_PopupShowing enables it only
        /// for an admin user when authority is not Server.
        /// </summary>
        private void btnUserManager_Click(object sender, EventArgs e)
        {
            try
            {
                UserManagerWnd wnd = new UserManagerWnd();
                wnd.Client = _currentClient;
                wnd.ShowDialog();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Local-mode authority dialog; it does nothing while Authority is None. On OK the chosen
        /// IP and authority type replace the stored ones and the configuration is saved. Only then
        /// is the current user logged out through LoginOut_Click.
        /// </summary>
        private void btnAuthorityLocalMode_Click(object sender, EventArgs e)
        {
            try
            {
                if (_sysConfig.Authority == SysConfigParam.AuthorityType.None)
                    return;
                AuthorityServiceWnd wnd = new AuthorityServiceWnd(AuthorityServiceWnd.wndType.local
                    , _sysConfig.Authority, _sysConfig.AuthorityIP);
                if (wnd.ShowDialog() == DialogResult.OK)
                {
                    _sysConfig.AuthorityIP = wnd.IP;
                    _sysConfig.Authority = wnd.Authority;
                    SaveConfig();
                    LoginOut_Click(_currentClient);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Server-mode variant with the same save-then-log-out sequence, but it opens whatever the
        /// current Authority value is.
        /// </summary>
        private void btnAuthorityServiceMode_Click(object sender, EventArgs e)
        {
            try
            {
                AuthorityServiceWnd wnd = new AuthorityServiceWnd(AuthorityServiceWnd.wndType.server
                    , _sysConfig.Authority, _sysConfig.AuthorityIP);
                if (wnd.ShowDialog() == DialogResult.OK)
                {
                    _sysConfig.AuthorityIP = wnd.IP;
                    _sysConfig.Authority = wnd.Authority;
                    SaveConfig();
                    LoginOut_Click(_currentClient);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Has no try/catch of its own; LoginOut_Click catches and logs its exceptions.
        /// </summary>
        private void btnLoginOut_Click(object sender, EventArgs e)
        {
            LoginOut_Click(_currentClient);
        }

        /// <summary>
        /// Logs the given client out if there is one, refreshes the status bar and switches off
        /// backup in the backup window if that window exists. It then writes a 用户注销 action record
        /// with the user string of _currentClient. The record reads _currentClient rather than the
        /// parameter; every caller shown passes _currentClient, so the two are the same object.
        /// </summary>
        private void LoginOut_Click(Client client)
        {
            try
            {
                if (client != null)
                    client.LoginOut();
                RefreshStatusBar();
                if (_backupWnd != null)
                    _backupWnd.EnableBackup = false;
                LogAction.WriteLine(LogAction.LogType.用户注销, _currentClient.UserInfo.UserStr);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        //修改密码
        private void btnPwd_Click(object sender, EventArgs e)
        {
            // Password change is offered only for a connected client. The dialog is pre-filled
            // with the user name, group and current password, each converted from the byte arrays
            // in UserInfo with ByteToStr(true).
            try
            {
                if (_currentClient != null && _currentClient.Connected)
                {
                    PwdChange wnd = new PwdChange(_currentClient);
                    wnd.UserName = _currentClient.UserInfo.User.ByteToStr(true);
                    wnd.UserGroup = _currentClient.UserInfo.UserGroup.ByteToStr(true);
                    wnd.PwdOld = _currentClient.UserInfo.Pwd.ByteToStr(true);
                    wnd.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        //用户登录
        private void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                // Login dialog for a connected client, opened in UserLogin.type.Login mode with an
                // empty string argument. The status bar is refreshed after the dialog closes,
                // whatever the outcome.
                if (_currentClient != null && _currentClient.Connected)
                {
                    UserLogin wnd = new UserLogin(_currentClient, "", UserLogin.type.Login, _sysConfig);
                    wnd.ShowDialog();
                    RefreshStatusBar();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Rebuilds the user menu each time it pops up. The two authority items behave like a radio
        /// pair: None checks the local item and Server checks the service item. Any other Authority
        /// value leaves both checks as they were.
        /// </summary>
        private void btnUser_PopupShowing(object sender, EventArgs e)
        {
            if (_sysConfig.Authority == SysConfigParam.AuthorityType.None)
            {
                btnAuthorityLocalMode.Checked = true;
                btnAuthorityServiceMode.Checked = false;
            }
            else if (_sysConfig.Authority == SysConfigParam.AuthorityType.Server)
            {
                btnAuthorityLocalMode.Checked = false;
                btnAuthorityServiceMode.Checked = true;
            }
            // Without a connected client every account action is disabled and nothing further is
            // evaluated.
            if (_currentClient == null || !_currentClient.Connected)
            {
                btnLogin.Enabled = false;
                btnPwd.Enabled = false;
                btnLoginOut.Enabled = false;
                btnUserManager.Enabled = false;
                return;
            }
            if (!_currentClient.IsUserLogin)
            {
                // Connected but nobody logged in: in MidExTwo start mode login is disabled and
                // logout is enabled. The method then returns before touching the password and
                // user-manager items, which keep whatever state they had. In other modes only
                // login is enabled.
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.MidExTwo)
                {
                    btnLogin.Enabled = false;
                    btnLoginOut.Enabled = true;
                    return;
                }
                btnLogin.Enabled = true;
                btnPwd.Enabled = false;
                btnLoginOut.Enabled = false;
                btnUserManager.Enabled = false;
            }
            else
            {
                // Logged in: password change needs an authority other than Server, and user
                // management also needs an admin group. Example: an admin under Server authority
                // gets logout only; the same admin under another authority gets logout, password
                // change and user management.
                btnLogin.Enabled = false;
                if (_sysConfig.Authority != SysConfigParam.AuthorityType.Server)
                    btnPwd.Enabled = true;
                else
                    btnPwd.Enabled = false;
                btnLoginOut.Enabled = true;
                if (_currentClient.UserGroup.IsAdmin
                    && _sysConfig.Authority != SysConfigParam.AuthorityType.Server)
                    btnUserManager.Enabled = true;
                else
                    btnUserManager.Enabled = false;
            }
        }

        /// <summary>
        /// Recomputes the settings menu on every popup. With no connected, logged-in client,
        /// channel, flow and global settings are disabled with the svrOffline tooltip, and mail is
        /// disabled. System settings behaves differently in MidExTwo mode: a connected client
        /// enables it even without login, while a null or disconnected client leaves it in its
        /// previous state.
        /// </summary>
        private void btnMenuSettings_PopupShowing(object sender, EventArgs e)
        {
            if (_currentClient == null || !_currentClient.Connected || !_currentClient.IsUserLogin)
            {
                btnPrtSet.Enabled = false;
                btnPrtSet.Tooltip = Common.Resource.Resource.svrOffline;
                btnFlowSet.Enabled = false;
                btnFlowSet.Tooltip = Common.Resource.Resource.svrOffline;
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.MidExTwo)
                {
                    if (_currentClient != null && _currentClient.Connected)
                    {
                        btnSystemSetting.Enabled = true;
                        btnSystemSetting.Tooltip = string.Empty;
                    }
                }
                else
                {
                    btnSystemSetting.Enabled = false;
                    btnSystemSetting.Tooltip = Common.Resource.Resource.svrOffline;
                }
                btnGlobalPrt.Enabled = false;
                btnGlobalPrt.Tooltip = Common.Resource.Resource.svrOffline;
                // Only Enabled is changed for the mail item on this path; its tooltip keeps its
                // last value.
                btnEmail.Enabled = false;
                return;
            }
            // For a logged-in client, each protected item follows its own Allow permission. When
            // granted it is enabled with an empty tooltip; when refused it is disabled with the
            // noPopedom tooltip. Global channel settings are not permission-checked and are
            // enabled on this path.
            bool allow = Allow(UserManager.type.sysSet);
            btnSystemSetting.Enabled = allow;
            if (allow)
                btnSystemSetting.Tooltip = string.Empty;
            else
                btnSystemSetting.Tooltip = Common.Resource.Resource.noPopedom;

            allow = Allow(UserManager.type.PrtSet);
            btnPrtSet.Enabled = allow;
            if (allow)
                btnPrtSet.Tooltip = string.Empty;
            else
                btnPrtSet.Tooltip = Common.Resource.Resource.noPopedom;

            allow = Allow(UserManager.type.FlowTypeSet);
            btnFlowSet.Enabled = allow;
            if (allow)
                btnFlowSet.Tooltip = string.Empty;
            else
                btnFlowSet.Tooltip = Common.Resource.Resource.noPopedom;

            btnGlobalPrt.Enabled = true;
            btnGlobalPrt.Tooltip = string.Empty;

            allow = Allow(UserManager.type.MailSet);
            btnEmail.Enabled = allow;
            if (allow)
                btnEmail.Tooltip = string.Empty;
            else
                btnEmail.Tooltip = Common.Resource.Resource.noPopedom;
        }

        /// <summary>
        /// Recomputes the tools menu on every open. History deletion is hidden unless the client is
        /// on the loopback address. On loopback it is made visible except in ChgZhiDongYou mode,
        /// where its visibility is left unchanged, and its Enabled state follows the DelHisData
        /// permission.
        /// </summary>
        private void btnTool_PopupOpen(object sender, DevComponents.DotNetBar.PopupOpenEventArgs e)
        {
            try
            {
                if (_currentClient == null || _currentClient.SvrIP != "127.0.0.1")
                    btnDelHisData.Visible = false;
                else//连接本机IP
                {
                    if (_sysConfig.sysSet.StartModee != SystemSet.StartMode.ChgZhiDongYou)
                        btnDelHisData.Visible = true;

                    bool allow = Allow(UserManager.type.DelHisData);
                    btnDelHisData.Enabled = allow;
                    if (allow)
                        btnDelHisData.Tooltip = string.Empty;
                    else
                        btnDelHisData.Tooltip = Common.Resource.Resource.noPopedom;
                }
                // MidExTwo mode hides history deletion, the error list and calibration, even if
                // the block above made deletion visible. In that mode the download-log item's
                // enabled state is not recomputed.
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.MidExTwo)//集中二期生不需要
                {
                    btnDelHisData.Visible = false;
                    btnZwjList.Visible = false;
                    btnCali.Visible = false;
                }
                else if (_currentClient == null || !_currentClient.Connected || !_currentClient.IsUserLogin)
                {
                    // Outside MidExTwo, download-log is disabled unless the client exists, is
                    // connected and has a logged-in user. The tooltip names the first failing
                    // condition in that order.
                    btnDownloadLog.Enabled = false;
                    if (_currentClient == null)
                        btnDownloadLog.Tooltip = "_currentClient is null";
                    else if (!_currentClient.Connected)
                        btnDownloadLog.Tooltip = Common.Resource.Resource.ClientServiceIsNotCurrentlyConnected;
                    else if (!_currentClient.IsUserLogin)
                        btnDownloadLog.Tooltip = Common.Resource.Resource.TheUserIsNotLoggedIn;
                }
                else
                {
                    btnDownloadLog.Enabled = true;
                    btnDownloadLog.Tooltip = string.Empty;
                }

                // The calibration item's Enabled state depends only on the Cali permission. It is
                // evaluated in every mode, including MidExTwo where the item is hidden.
                if (Allow(UserManager.type.Cali))
                {
                    btnCali.Enabled = true;
                    btnCali.Tooltip = string.Empty;
                }
                else
                {
                    btnCali.Enabled = false;
                    btnCali.Tooltip = Common.Resource.Resource.noPopedom;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Each language button stores its language, saves the configuration, then calls
        /// RefreshLanguage. Because the save comes first, the choice is already saved if refreshing
        /// the UI throws and the exception is logged.
        /// </summary>
        private void btnChineseSimplified_Click(object sender, EventArgs e)
        {
            try
            {
                _sysConfig.Language = SysConfigParam.Language_Tpye.Chinese_Pingti;
                SaveConfig();
                RefreshLanguage();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void btnChineseTraditional_Click(object sender, EventArgs e)
        {
            try
            {
                _sysConfig.Language = SysConfigParam.Language_Tpye.Chinese_Fanti;
                SaveConfig();
                RefreshLanguage();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void btnEnglish_Click(object sender, EventArgs e)
        {
            try
            {
                _sysConfig.Language = SysConfigParam.Language_Tpye.English;
                SaveConfig();
                RefreshLanguage();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void btnKorean_Click(object sender, EventArgs e)
        {
            try
            {
                _sysConfig.Language = SysConfigParam.Language_Tpye.Korean;
                SaveConfig();
                RefreshLanguage();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Applies _sysConfig.Language to the whole UI. The culture switch runs first so that the
        /// Common.Resource.Resource lookups below resolve in the new language. A Language value
        /// without a case leaves the current UI culture unchanged, and only the calling thread's
        /// culture is changed.
        /// </summary>
        private void RefreshLanguage()
        {
            switch (_sysConfig.Language)
            {
                case SysConfigParam.Language_Tpye.Chinese_Pingti:
                    System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("zh-CN");
                    break;
                case SysConfigParam.Language_Tpye.English:
                    System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("en");
                    break;
                case SysConfigParam.Language_Tpye.Chinese_Fanti:
                    System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("zh-TW");
                    break;
                case SysConfigParam.Language_Tpye.Korean:
                    System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("ko");
                    break;
            }
            // Tree nodes are refreshed three levels deep: roots, their children and their
            // grandchildren. Any deeper node is not refreshed here.
            foreach (NodeEx nx in advTree1.Nodes)
            {
                nx.Refresh();
                foreach (NodeEx nx2 in nx.Nodes)
                {
                    nx2.Refresh();
                    foreach (NodeEx nx3 in nx2.Nodes)
                        nx3.Refresh();
                }
            }


            // The right-click menus are rebuilt first. Then each secondary window is told to
            // refresh, and each null check skips a window that has not been created. _hisResultWnd
            // and _downLoadWnd are passed the language value.
            InitRightMenu();
            if (_hisCndWnd != null)
                _hisCndWnd.RefreshLanguage();
            if (_hisResultWnd != null)
                _hisResultWnd.RefreshLanguage(_sysConfig.Language);
            if (_regionControlZoom != null)
                _regionControlZoom.RefreshLanguage();
            if (_regionControlDisplayLarge != null)
                _regionControlDisplayLarge.RefreshLanguage();
            if (_regionControlDisplaySmall != null)
                _regionControlDisplaySmall.RefreshLanguage();
            if (_alarmWnd != null)
                _alarmWnd.RefreshLanguage();
            if (_miniCellWnd != null)
                _miniCellWnd.RefreshLanguage();
            if (_alarmPrtCode != null)
                _alarmPrtCode.RefreshLanguage();
            if (_batteryMatchWnd != null)
                _batteryMatchWnd.RefreshLanguage();
            if (_listViewWnd != null)
                _listViewWnd.RefreshLanguage();
            if (_capSortWnd != null)
                _capSortWnd.RefreshLanguage();
            if (_downLoadWnd != null)
                _downLoadWnd.RefreshLanguage(_sysConfig.Language);
            if (_exportLgWnd != null)
                _exportLgWnd.RefreshLanguage();
            if (_backupWnd != null)
                _backupWnd.RefreshLanguage();
            if (_panStatusWnd != null)
                _panStatusWnd.RefreshLanguage();
            if (_delHisWnd != null)
                _delHisWnd.RefreshLanguage();
            // Menu captions and tooltips are re-read from the resources after the culture change.
            btnExit.Text = Common.Resource.Resource.exit; //"退出(&X)";
            btnChineseSimplified.Tooltip = Common.Resource.Resource.chinese_simplified;// "中文简体";
            btnChineseTraditional.Tooltip = Common.Resource.Resource.chinese_traditional;// "中文繁体";
            btnEnglish.Tooltip = Common.Resource.Resource.english;// "英文";
            btnKorean.Tooltip = Common.Resource.Resource.Korean;

            btnPrtSet.Text = Common.Resource.Resource.prtSet; //"通道颜色设置";
            btnFlowSet.Text = Common.Resource.Resource.flowSet; //"支持工序设置";
            btnGlobalPrt.Text = Common.Resource.Resource.globalPrtSet; //"通道全局设置";
            btnSystemSetting.Text = Common.Resource.Resource.sysSet; //"系统设置";
            btnLogin.Text = Common.Resource.Resource.userLogin; //"系统登录";
            btnPwd.Text = Common.Resource.Resource.chgPwd; //"修改密码";
            btnLoginOut.Text = Common.Resource.Resource.userLoginout; //"注销/切换用户";
            btnUserManager.Text = Common.Resource.Resource.userManager; //"用户管理";
            btnAuthorityMode.Text = Common.Resource.Resource.AuthorityMode;// "鉴权方式";
            // The authority-mode menu is hidden on every language refresh, whatever the authority
            // setting.
            btnAuthorityMode.Visible = false;
            btnAuthorityLocalMode.Text = Common.Resource.Resource.LocalMode;// "本地模式";
            btnAuthorityServiceMode.Text = Common.Resource.Resource.ServiceMode;// "服务模式";

            btnAbout.Text = Common.Resource.Resource.aboutBTS; //"关于BTS(&A)";
            // The (&V) suffix is appended in code to the caption of every language, giving the
            // item the same accelerator key in all of them.
            btnViewHelp.Text = Common.Resource.Resource.viewHelp + "(&V)"; //"用户帮助(&V)";
            btnDownloadLog.Text = Common.Resource.Resource.downloadLog; //"下载系统日志";
            btnBuildTest.Text = Common.Resource.Resource.buildTest; //"构建测试";
            btnRegedit.Text = Common.Resource.Resource.ModeSet; //"机台模式设置";
            btnZwjList.Text = Common.Resource.Resource.zwjList; //"主未读取错误列表";
            btnDelHisData.Text = Common.Resource.Resource.delHisData; //"删除历史数据";
            btnCali.Text = Common.Resource.Resource.cali; //"新校正工具";

            StripMenuItemAddSvr.Text = Common.Resource.Resource.addSvr; //"添加机台(服务器)(&O)";
            StripMenuItemDelSvr.Text = Common.Resource.Resource.delSvr; //"移除机台(服务器)(&D)";
            MenuItemDevManager.Text = Common.Resource.Resource.assetManager; //"设备管理";
            MenuItemSvrConfig.Text = Common.Resource.Resource.svrConfig; //"服务器配置";
            StripMenuItemDelOfflineDev.Text = Common.Resource.Resource.delete; //"删除";
            StripMenuItemDelAllOfflineDev.Text = Common.Resource.Resource.delAllOfflineDev; //"删除所有离线设备";
            StripMenuItemUpdateZwjAll.Text = Common.Resource.Resource.upgradeZwj; //"更新子未";
            StripMenuItemUpdateZwj3X.Text = Common.Resource.Resource.Upgrade3X; //"3X升级文件";

            MenuItemModifyRemark.Text = Common.Resource.Resource.modifyRemark; //"修改备注";
            StripMenuItemRestoreZwjStatus.Text = Common.Resource.Resource.restoreZwj; //"恢复子未默认状态";
            StripMenuItemRestartZwj.Text = Common.Resource.Resource.restartZwj; //"重置";
            StripMenuItemUpdateXwjAll.Text = Common.Resource.Resource.upgradeXwj; //"更新小未";
            StripMenuItemViewZwjXwj.Text = Common.Resource.Resource.setZwjAndXwj;
            StripMenuItemClearAlarm.Text = Common.Resource.Resource.FreeAlarm; //"消除蜂鸣报警";
            StripMenuItemVersion.Text = Common.Resource.Resource.versionInfo;
            MenuItemAddCombMap.Text = Common.Resource.Resource.AddVirMap; //"创建组合通道子通道映射表";
            MenuItemModifyCombMap.Text = Common.Resource.Resource.setVirMap; //"设置组合通道子通道映射";
            StripMenuItemViewMESBind.Text = Common.Resource.Resource.ViewMESBind;
            StripMenuItemChlColorUndo.Text = Common.Resource.Resource.undo; //"还原";
            MenuItemEixt.Text = Common.Resource.Resource.exit; //"退出(&X)";

            tabItemCurr.Text = Common.Resource.Resource.current; //"当前状态";
            tabItemHis.Text = Common.Resource.Resource.history; //"历史数据";

            // Colour panels take their captions from ChlColor.Text for their key.
            // ChlColorPanel_MouseDown later maps this caption back with TextToType, so the two
            // must stay consistent.
            foreach (var dic in _dicColorPanel)
            {
                dic.Value.Text = ChlColor.Text(dic.Key);
            }
            btnEmail.Text = Common.Resource.Resource.mailset;

            // The status bar is refreshed last, after all captions have been reset.
            RefreshStatusBar();
        }
    }
}
