/*
 * Event handlers for the main window's channel tree, channel-colour legend and menu bar. Almost
 * every handler wraps its work in try/catch and writes any exception to Common.LogFile, so
 * failures are logged and do not reach the WinForms message loop. The popup handlers recompute
 * each menu item's Enabled, Visible and Tooltip every time a menu opens, using the current
 * client's connection and login state, the authority mode, the start mode and per-user permissions
 * from Allow. Settings dialogs write into the shared _sysConfig object, and SaveConfig persists
 * it. Helper tools are started as separate processes from the application folder, and the click
 * does nothing if a tool's file is missing.
 */
using System;
using System.Windows.Forms;
using CommonCtrl;
using System.IO;
using System.Diagnostics;
using DevComponents.AdvTree;
using Common;
using UpdateForm;
using Network;
using System.Collections.Concurrent;
using BTS.MenuBarView;
using System.Drawing;

namespace BTS
{
    public partial class MainFrame : NotifyIconForm
    {
        #region 通道状态颜色设定
        /// <summary>
        /// Forwards the tree's collapse event to OnNodeCollapse. The expand, click and selection
        /// handlers below follow the same pattern: the handler holds no logic of its own and only
        /// stops exceptions from escaping the event.
        /// </summary>
        void advTree1_AfterCollapse(object sender, AdvTreeNodeEventArgs e)
        {
            try
            {
                OnNodeCollapse(e);
            }
            catch(Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        void advTree1_AfterExpand(object sender, AdvTreeNodeEventArgs e)
        {
            try
            {
                OnNodeExpand(e);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        void advTree1_NodeClick(object sender, TreeNodeMouseEventArgs e)
        {
            try
            {
                OnNodeClick(e);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        void advTree1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                OnAdvTreeSelectedChange();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void panelColorChg_MouseDown(object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// Lets the user choose a new background colour for one channel state by clicking its
        /// legend panel. Three gates must pass in order: the AllowChangeChlBlackColor switch in the
        /// config, the SetChlColor permission, and a suitable view type. If any gate fails, the
        /// click is ignored without a message.
        /// </summary>
        private void ChlColorPanel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (!_sysConfig.sysSet.AllowChangeChlBlackColor)
                {
                    return;
                }
                if (!Allow(UserManager.type.SetChlColor))
                {
                    return;
                }

                // ListView accepts colour changes only when EnableBackColorInListView is set.
                // DataView and SimilarStepView always accept them. Any other view type returns
                // here.
                if(_sysConfig.ViewType == SysConfigParam.View_Type.ListView)
                {
                    if (!_sysConfig.sysSet.EnableBackColorInListView)
                    {
                        return;
                    }
                }
                else if(_sysConfig.ViewType == SysConfigParam.View_Type.DataView || _sysConfig.ViewType == SysConfigParam.View_Type.SimilarStepView)
                {
                    //可以设置
                }
                else
                {
                    return;
                }

                // Only PanelEx senders are handled. The panel's displayed Text is turned back into
                // a channel-state type by ChlColor.TextToType, so a panel whose text maps to no
                // registered type is rejected by the next check.
                DevComponents.DotNetBar.PanelEx p = sender as DevComponents.DotNetBar.PanelEx;
                if (p == null)
                {
                    return;
                }
                ChlColor.type type = ChlColor.TextToType(p.Text);
                // Only types that have a panel in _dicColorPanel are editable. This keeps the
                // DicChlColor lookup below to states the legend actually shows.
                if (!_dicColorPanel.ContainsKey(type))
                {
                    return;
                }
                // c goes in by ref holding the current colour. GetChlColor replaces it only when
                // it returns true. On false nothing is written, refreshed or saved.
                Color c = _sysConfig.sysSet.ChlColorInfo.DicChlColor[type].BlackColor;
                if (GetChlColor(e, ref c))
                {
                    // The new colour is stored in the config first, so that RefreshChlColor
                    // repaints from the updated value and SaveConfig persists the same value.
                    _sysConfig.sysSet.ChlColorInfo.DicChlColor[type].BlackColor = c;
                    RefreshChlColor();
                    SaveConfig();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        void StripMenuItemChlColorUndo_Click(object sender, EventArgs e)
        {
            try
            {
                OnChlColorUndo();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
       #endregion


        #region 这里是各菜单按钮的相应事件
        /// <summary>
        /// Opens the settings handled by OnPrtSetClick. Whether this item is enabled is decided in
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
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void btnFlowSet_Click(object sender, EventArgs e)
        {
            try
            {
                OnFlowSetClick();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void btnSystemSetting_Click(object sender, EventArgs e)
        {
            try
            {
                OnSystemSetting();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The mail dialog receives the shared _sysConfig and the current client. The config is
        /// persisted only when the dialog returns OK.
        /// </summary>
        private void btnEmail_Click(object sender, EventArgs e)
        {
            try
            {
                SetMailWnd f = new SetMailWnd();
                f.SysConfig = this._sysConfig;
                f.CurrClient = this._currentClient;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    SaveConfig();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }

        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            try
            {
                AboutWnd f = new AboutWnd();
                f.ShowDialog();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Chooses one of two help files by start mode and opens it. The paths are relative, so
        /// both the existence check and the launch resolve them against the process's current
        /// working directory.
        /// </summary>
        private void btnViewHelp_Click(object sender, EventArgs e)
        {
            try
            {
                string resHelpFile = "";
                // Start modes that IsLY3PtProj recognises get the alternate help file. Every other
                // mode gets the default one.
                if (SystemSet.IsLY3PtProj(_sysConfig.sysSet.StartModee))
                {
                    resHelpFile =  "Specification\\BTS8.0_3pt.chm";
                }
                else
                {
                    resHelpFile = "Specification\\BTS8.0.chm";
                }

                // A missing file produces a formatted message naming the path it looked for, and
                // nothing is launched.
                if (!System.IO.File.Exists(resHelpFile))
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource1.helpFileNotExist, resHelpFile));
                    return;
                }
                Process.Start(resHelpFile);



            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }


        private void btnRegedit_Click(object sender, EventArgs e)
        {
            try
            {
                // The registration dialog is built for the configured start mode. The title is
                // refreshed after the dialog closes, whatever result it returned.
                Steps.RegeditWnd wnd = new Steps.RegeditWnd(_sysConfig.sysSet.StartModee);
                wnd.ShowDialog();
                RefreshTitle();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Shows the update-information window while an explicit version check runs. The handler is
        /// async void, so its own try/catch is the only place exceptions from the awaited check are
        /// logged.
        /// </summary>
        private async void btnCheckVersion_ClickAsync(object sender, EventArgs e)
        {

            try
            {
                // Any window left from an earlier check is closed and disposed before a new one is
                // made, so at most one update window exists at a time.
                if (_updateWin != null)
                {
                    _updateWin.Close();
                    _updateWin.Dispose();
                    _updateWin = null;
                }
                // BeginInvoke queues creation of the modal window and returns immediately. Because
                // of that, the handler goes on to start CheckVersion instead of blocking inside
                // ShowDialog. The dialog then runs its own modal loop on the UI thread when the
                // queued action executes.
                this.BeginInvoke(new Action(() =>
                {
                    _updateWin = new UpdateInfoForm();
                    _updateWin.StartPosition = FormStartPosition.CenterScreen;
                    _updateWin.FormBorderStyle = FormBorderStyle.FixedDialog;
                    _updateWin.ShowDialog();
                }));
                // CheckVersion is called with both flags true. When it reports it did not
                // complete, the update window is closed here. Otherwise it stays open.
                bool bComplete = await CheckVersion(true, true);
                if (!bComplete)
                    _updateWin.Close();
                
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 打开日志下载
        /// </summary>
        private void btnDownloadLog_Click(object sender, EventArgs e)
        {
            // The log downloader is expected next to the application executable. If it is absent,
            // the click returns silently.
            string DownLogExeFile = Application.StartupPath + "\\DownloadLog.exe";
            try
            {
                if (!File.Exists(DownLogExeFile))
                {
                    return;
                }
                // The argument string is built by appending: -CloseWhenFinish always, -IP with the
                // server address when a client exists, and -ENGLISH for any language except the
                // two Chinese ones. For example, Korean with a connected client gives "
                // -CloseWhenFinish -IP <SvrIP> -ENGLISH".
                string param = string.Format(" -CloseWhenFinish");
                if (_currentClient != null)
                {
                    param = param + string.Format(" -IP {0}", _currentClient.SvrIP);
                }
                if (_sysConfig.Language != SysConfigParam.Language_Tpye.Chinese_Simplified && _sysConfig.Language != SysConfigParam.Language_Tpye.Chinese_Traditional)
                {
                    param = param + " -ENGLISH";
                }
                Process.Start(DownLogExeFile, param);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 出厂测试
        /// </summary>
        private void btnBuildTest_Click(object sender, EventArgs e)
        {
            string filePath = Application.StartupPath + "\\BuildTest.exe";
            try
            {
                if (!File.Exists(filePath))
                {
                    return;
                }
                // The language is passed as the numeric value of the Language enum, not as its
                // name, in the form LANGUAGE=n.
                Process.Start(filePath, "LANGUAGE=" + ((int)_sysConfig.Language).ToString());
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }



        private void btnBtsDa_Click(object sender, EventArgs e)
        {
            // This tool is started with no arguments. A missing file is ignored.
            string filePath = Application.StartupPath + "\\BTSDA.exe";
            try
            {
                if (!File.Exists(filePath))
                {
                    return;
                }
                Process.Start(filePath);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void btnBtsDaEx_Click(object sender, EventArgs e)
        {
            string filePath = Path.Combine(Application.StartupPath, "BTSDAEx.exe");
            try
            {
                if (!File.Exists(filePath))
                {
                    return;
                }
                // The argument is a single token with no spaces: the literal prefix joined
                // straight to LANGUAGE= and the numeric language value.
                Process.Start(filePath, "####" + "LANGUAGE=" + ((int)_sysConfig.Language).ToString());
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void btnGlobalPrt_Click(object sender, EventArgs e)
        {
            try
            {
                // Same flow as the mail dialog: GlobalPrtWnd edits the shared config for the
                // current client, and only an OK result saves it.
                GlobalPrtWnd f = new GlobalPrtWnd();
                f.SysConfig = this._sysConfig;
                f.CurrClient = this._currentClient;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    SaveConfig();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }

        }

        private void btnZwjList_Click(object sender, EventArgs e)
        {
            try
            {
                // The list window is opened in modifiable mode only when there is a client, its
                // user group is admin and a user is logged in. In every other case it receives
                // false.
                bool enableModify = false;
                if (_currentClient != null && _currentClient.UserGroup.IsAdmin && _currentClient.IsUserLogin)
                {
                    enableModify = true;
                }
                ZwjListWnd wnd = new ZwjListWnd(enableModify);
                wnd.ShowDialog();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void btnDelHisData_Click(object sender, EventArgs e)
        {
            try
            {
                // This action is only for a server at the loopback address. btnTool_PopupOpen
                // hides the item for other servers, and this check repeats the rule at click time.
                if (_currentClient.SvrIP != "127.0.0.1")
                {
                    return;
                }
                // A single non-modal delete-history window is created once and reused. Client and
                // config are reassigned on every open, so it always works against the current
                // connection and settings.
                if (_delHisWnd == null)
                {
                    _delHisWnd = new DelHisDataWnd();
                }
                _delHisWnd.Client = _currentClient;
                _delHisWnd.SysConfig = _sysConfig;
                // An already visible window is only brought to the front. A hidden one is shown
                // and restored if it was minimized.
                if (_delHisWnd.Visible)
                {
                    _delHisWnd.Activate();
                }
                else
                {
                    _delHisWnd.Show();
                    if (_delHisWnd.WindowState == FormWindowState.Minimized)
                    {
                        _delHisWnd.WindowState = FormWindowState.Normal;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void btnCali_Click(object sender, EventArgs e)
        {
            try
            {
                // The calibration window is created once with the main title and current language.
                // On later opens, CheckLanguageChange passes the current language so the cached
                // window can follow a language change made since it was created.
                if (this._nwCaliUIWnd == null)
                {
                    this._nwCaliUIWnd = new NwCaliUI.NwCaliUI(MainFrame.Title, this._sysConfig.Language);
                }
                else
                {
                    this._nwCaliUIWnd.CheckLanguageChange(this._sysConfig.Language);
                }

                // Whether the window is visible or hidden, a minimized window is restored to
                // Normal. A visible one is also activated so it comes to the front.
                if (this._nwCaliUIWnd.Visible)
                {
                    if (this._nwCaliUIWnd.WindowState == FormWindowState.Minimized)
                    {
                        this._nwCaliUIWnd.WindowState = FormWindowState.Normal;
                    }
                    this._nwCaliUIWnd.Activate();
                }
                else
                {
                    this._nwCaliUIWnd.Show();
                    if (this._nwCaliUIWnd.WindowState == FormWindowState.Minimized)
                    {
                        this._nwCaliUIWnd.WindowState = FormWindowState.Normal;
                    }
                }
         }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("btnCali_Click {0}", ex.ToString()));
            }
        }


        /// <summary>
        /// 关闭窗口
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            // Closes the main form through the normal Close path, so the form's closing handlers
            // run.
            this.Close();
        }


        private void btnUserManager_Click(object sender, EventArgs e)
        {
            try
            {
                // The user manager dialog works on the current client. It is enabled in
                // btnUser_PopupShowing only for admins when authority is not Service.
                UserManagerWnd f = new UserManagerWnd();
                f.Client = _currentClient;
                f.ShowDialog();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void btnAuthorityLocalMode_Click(object sender, EventArgs e)
        {
            try
            {
                // Choosing local mode when it is already active does nothing. Otherwise the dialog
                // is opened in local mode with the current authority and address.
                if (this._sysConfig.Authority == SysConfigParam.AuthorityType.Local)
                {
                    return;
                }
                // On OK, the returned address and authority are stored and saved, and then the
                // current user is logged out so the next login happens under the new mode.
                AuthorityServiceWnd f = new AuthorityServiceWnd(AuthorityServiceWnd.wndType.local, this._sysConfig.Authority, this._sysConfig.AuthorityIP);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    this._sysConfig.AuthorityIP = f.IP;
                    this._sysConfig.Authority = f.Authority;
                    this.SaveConfig();

                    LoginOut_Click(_currentClient);

                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void btnAuthorityServiceMode_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike local mode, there is no early return here, so the dialog can be reopened
                // while already in Service mode, for example to change the address.
                AuthorityServiceWnd f = new AuthorityServiceWnd(AuthorityServiceWnd.wndType.server, this._sysConfig.Authority, this._sysConfig.AuthorityIP);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    this._sysConfig.AuthorityIP = f.IP;
                    this._sysConfig.Authority = f.Authority;
                    this.SaveConfig();

                    LoginOut_Click(_currentClient);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void btnLoginOut_Click(object sender, EventArgs e)
        {
            LoginOut_Click(_currentClient);
        }
        /// <summary>
        /// Logs the given client out, refreshes the status bar, switches off backup in the backup
        /// window if one exists, and writes a logout entry with the current client's user string to
        /// the action log.
        /// </summary>
        private void LoginOut_Click(Client client)
        {
            try
            {
                if (client != null)
                {
                    client.LoginOut();
                }
                RefreshStatusBar();
                if (_backupWnd != null)
                {
                    _backupWnd.EnableBackup = false;
                }
                Common.LogAction.WriteLine(Common.LogAction.LogType.注销, _currentClient.UserInfo.UserStr);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void btnPwd_Click(object sender, EventArgs e)
        {
            try
            {
                // Password change needs a connected client. The dialog is prefilled with user
                // name, group and old password, converted from the client's byte fields by
                // StrChg.ByteToStr with its flag set to true.
                if (_currentClient != null && _currentClient.Connected)
                {
                    PwdChange wnd = new PwdChange(this._currentClient);
                    wnd.UserName = Common.StrChg.ByteToStr(_currentClient.UserInfo.User, true);
                    wnd.UserGroup = Common.StrChg.ByteToStr(_currentClient.UserInfo.UserGroup, true);
                    wnd.PwdOld = Common.StrChg.ByteToStr(_currentClient.UserInfo.Pwd, true);
                    wnd.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                if (_currentClient != null && _currentClient.Connected)
                {
                    // The login dialog is modal. The status bar is refreshed after it closes so
                    // the displayed user reflects whatever login happened.
                    UserLogin f = new UserLogin(_currentClient, "", UserLogin.type.Login,_sysConfig);
                    f.ShowDialog();

                    RefreshStatusBar();
                    
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }



        /// <summary>
        /// Recomputes the User menu each time it opens. The two authority items act as a pair of
        /// check marks, and the login-related items follow connection and login state.
        /// </summary>
        private void btnUser_PopupShowing(object sender, EventArgs e)
        {
            // Only Local and Service change the check marks. Any other authority value leaves them
            // as they were from the last opening.
            if (this._sysConfig.Authority == SysConfigParam.AuthorityType.Local)
            {
                this.btnAuthorityLocalMode.Checked = true;
                this.btnAuthorityServiceMode.Checked = false;
            }
            else if (this._sysConfig.Authority == SysConfigParam.AuthorityType.Service)
            {
                this.btnAuthorityLocalMode.Checked = false;
                this.btnAuthorityServiceMode.Checked = true;
            }

            // With no client, or a disconnected one, all four account items are disabled.
            if (_currentClient == null || !_currentClient.Connected)
            {
                btnLogin.Enabled = false;
                btnPwd.Enabled = false;
                btnLoginOut.Enabled = false;
                btnUserManager.Enabled = false;
            }
            else
            {
                if (_currentClient.IsUserLogin == false)
                {
                    // In NebulaChemical mode without a logged-in user, login is disabled and
                    // logout enabled. The early return leaves btnPwd and btnUserManager in
                    // whatever state the previous opening set.
                    if(_sysConfig.sysSet.StartModee == SystemSet.StartMode.NebulaChemical)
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
                    btnLogin.Enabled = false;
                    // Password change is offered to logged-in users only when authority is not
                    // Service.
                    if (this._sysConfig.Authority != SysConfigParam.AuthorityType.Service)
                    {
                        btnPwd.Enabled = true;
                    }
                    else
                    {
                        btnPwd.Enabled = false;
                    }
                    btnLoginOut.Enabled = true;

                    // User management needs both an admin group and a non-Service authority.
                    // Failing either one disables it.
                    if (_currentClient.UserGroup.IsAdmin && this._sysConfig.Authority != SysConfigParam.AuthorityType.Service)
                    {
                        btnUserManager.Enabled = true;
                    }
                    else
                    {
                        btnUserManager.Enabled = false;
                    }
                }
            }

        }

     
      

        /// <summary>
        /// Recomputes the Settings menu on opening. Each item is either enabled with an empty
        /// tooltip, or disabled with a tooltip that says why: server offline or no permission.
        /// </summary>
        private void btnMenuSettings_PopupShowing(object sender, EventArgs e)
        {
            // A missing client, a lost connection or no logged-in user all count as offline for
            // these items.
            if (_currentClient == null || !_currentClient.Connected || !_currentClient.IsUserLogin)
            {
                btnPrtSet.Enabled = false;
                btnPrtSet.Tooltip = Common.Resource.Resource.svrOffline;

                btnFlowSet.Enabled = false;
                btnFlowSet.Tooltip = Common.Resource.Resource.svrOffline;

                // NebulaChemical mode enables system settings without a login as long as the
                // client is connected. If it is not connected, the item keeps its state from the
                // previous opening. Other modes disable it with the offline tooltip.
                if(_sysConfig.sysSet.StartModee == SystemSet.StartMode.NebulaChemical)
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

                // Mail settings are disabled, but the tooltip is not changed.
                btnEmail.Enabled = false;
            }
            else
            {
                bool bSuccess;
                // When logged in, each of system settings, protection, flow type and mail is gated
                // by its own Allow permission. A denied one gets the no-permission tooltip.
                bSuccess = Allow(UserManager.type.sysSet);
                this.btnSystemSetting.Enabled = bSuccess;
                if (bSuccess)
                {
                    btnSystemSetting.Tooltip = string.Empty;
                }
                else
                {
                    btnSystemSetting.Tooltip = Common.Resource.Resource.noPopedom;
                }

                bSuccess = Allow(UserManager.type.PrtSet);
                this.btnPrtSet.Enabled = bSuccess;
                if (bSuccess)
                {
                    btnPrtSet.Tooltip = string.Empty;
                }
                else
                {
                    btnPrtSet.Tooltip = Common.Resource.Resource.noPopedom;
                }

                bSuccess = Allow(UserManager.type.FlowTypeSet);
                this.btnFlowSet.Enabled = bSuccess;
                if (bSuccess)
                {
                    btnFlowSet.Tooltip = string.Empty;
                }
                else
                {
                    btnFlowSet.Tooltip = Common.Resource.Resource.noPopedom;
                }


                // The global item needs no separate permission once a user is logged in.
                btnGlobalPrt.Enabled = true;
                btnGlobalPrt.Tooltip = string.Empty;

                bSuccess = Allow(UserManager.type.MailSet);
                this.btnEmail.Enabled = bSuccess;
                if (bSuccess)
                {
                    btnEmail.Tooltip = string.Empty;
                }
                else
                {
                    btnEmail.Tooltip = Common.Resource.Resource.noPopedom;
                }
            }
        }

        /// <summary>
        /// Recomputes the Tools menu on opening: visibility of delete-history, state of log
        /// download and the calibration permission.
        /// </summary>
        private void btnTool_PopupOpen(object sender, DevComponents.DotNetBar.PopupOpenEventArgs e)
        {
            try
            {
                // Delete-history is hidden unless the client is at the loopback address.
                if (_currentClient == null || _currentClient.SvrIP != "127.0.0.1")
                {
                    this.btnDelHisData.Visible = false;
                }
                else
                {
                    // In AgingCabinet mode the item is not made visible here, but it is not hidden
                    // either, so it keeps its previous visibility. Its enabled state and tooltip
                    // are still set from the DelHisData permission.
                    if(_sysConfig.sysSet.StartModee != SystemSet.StartMode.AgingCabinet)
                    {
                        this.btnDelHisData.Visible = true;
                    }
                    bool bSuccess = Allow(UserManager.type.DelHisData);
                    btnDelHisData.Enabled = bSuccess;
                    if (bSuccess)
                    {
                        btnDelHisData.Tooltip = string.Empty;
                    }
                    else
                    {
                        btnDelHisData.Tooltip = Common.Resource.Resource.noPopedom;
                    }
                }
                // NebulaChemical hides three tool entries and skips the log-download branch, so
                // btnDownloadLog keeps the state from an earlier opening.
                if(_sysConfig.sysSet.StartModee == SystemSet.StartMode.NebulaChemical)
                {
                    btnDelHisData.Visible = false;
                    btnZwjList.Visible = false;
                    btnCali.Visible = false;
                }
                else if (_currentClient == null || !_currentClient.Connected || !_currentClient.IsUserLogin)
                {
                    //_currentClient断开后，手动下载日志功能不可用
                    btnDownloadLog.Enabled = false;
                    // The tooltip names the first failing condition, checked in this order: no
                    // client, not connected, not logged in.
                    if (_currentClient == null)
                    {
                        btnDownloadLog.Tooltip = "_currentClient is null";
                    }
                    else if (!_currentClient.Connected)
                    {
                        btnDownloadLog.Tooltip = Common.Resource.Resource.ClientServiceIsNotCurrentlyConnected;
                    }
                    else if (!_currentClient.IsUserLogin)
                    {
                        btnDownloadLog.Tooltip = Common.Resource.Resource.TheUserIsNotLoggedIn;
                    }
                }
                else
                {
                    btnDownloadLog.Enabled = true;
                    btnDownloadLog.Tooltip = string.Empty;
                }
                // The calibration permission is applied in every start mode, even when the item
                // has just been hidden.
                if(Allow(UserManager.type.Cali))
                {
                    btnCali.Enabled = true;
                    btnCali.Tooltip = string.Empty;
                }else{
                    btnCali.Enabled = false;
                    btnCali.Tooltip = Common.Resource.Resource.noPopedom;
                }

            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        #region 语言设置
        /// <summary>
        /// 中文简体
        /// </summary>
        private void btnChineseSimplified_Click(object sender, EventArgs e)
        {
            try
            {
                // Each language item stores its language, saves the config, and then calls
                // RefreshLanguage, so the choice is persisted before the interface is redrawn in
                // the new language.
                _sysConfig.Language = SysConfigParam.Language_Tpye.Chinese_Simplified;
                SaveConfig();

                RefreshLanguage();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Chinese （Traditional）
        /// </summary>
        private void btnChineseTraditional_Click(object sender, EventArgs e)
        {
            try
            {
                _sysConfig.Language = SysConfigParam.Language_Tpye.Chinese_Traditional;
                SaveConfig();

                RefreshLanguage();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// English
        /// </summary>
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
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void btnKorean_Click(object sender, EventArgs e)
        {
            try
            {
                // Korean follows the same store, save, refresh sequence as the other language
                // items.
                _sysConfig.Language = SysConfigParam.Language_Tpye.Korean;
                SaveConfig();

                RefreshLanguage();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }



       
        #endregion
    }
}
