/*
 * Handles the main control's menu, view and permission actions, builds the version text, runs a
 * background loop that watches devices and reports to a web service, uploads channel status, and
 * serves the upgrade folder over TFTP. The menu handlers read and write the shared _currentClient,
 * _currNode and _sysConfig fields and hand off to click handlers defined elsewhere in the class.
 * StatusThreadDS loops forever on its own thread. It polls device and channel state, marks
 * finished tests, sends alarm and summary mail, reads chamber info, and stops channels on faults.
 * StartUpTFTP creates the server once and attaches request handlers. Each accepted request opens a
 * file stream, which the transfer's finished or error handler later closes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AutoLine;
using Common;
using Common.Resource;
using CommonCtrl;
using Microsoft.WindowsAPICodePack.Dialogs;
using Bramedor.BTS.Service;
using Network;
using NwCaliUI;
using Regedit;
using Steps;
using Tftp.Net;
using Upgrade;
using WCFManager;
using WpfCommon;
using ZwjList;
using DevComponents.DotNetBar;
using System.IO.Compression;
using System.Security.Cryptography;

namespace BTS
{
    public partial class MainUc : UserControl
    {
        /// <summary>
        /// 获取一个值，该值指示此客户端当前界面显示的类型
        /// </summary>
        /// <value>
        /// The type of the show.
        /// </value>
        public ShowViewType ShowType { get; set; }

        /// <summary>
        /// 变更界面显示方式
        /// </summary>
        /// <param name="type">视图类型</param>
        public void ChangeShowView(ShowViewType type)
        {
            try
            {
                // Choosing the view already shown does nothing, so the display is not refreshed
                // needlessly.
                if (ShowType == type)
                {
                    return;
                }
                // The new type is stored before the refresh runs. If RefreshCurrOrHistory throws,
                // the stored type stays changed and the failure is only logged.
                ShowType = type;

                RefreshCurrOrHistory();
            }
            catch (Exception ex)
            {
                // The error is logged and swallowed, so the menu that called this never sees a
                // failure.
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 获取最下方左侧版本信息内容
        /// </summary>
        /// <returns></returns>
        public string GetVersions()
        {
            // extInfo collects the optional suffixes. Each one starts with a space or underscore
            // so it joins straight onto the fixed text. With nothing to add it stays empty.
            string extInfo = "";
            if (!_btsRegedit.IsRegedited)
            {
                extInfo += " " + Resource.unregistered;
            }
            else
            {
                // The start mode name is shown only in debug or when the registration allows that
                // mode.
                if (_sysConfig.sysSet.StartModee != SystemSet.StartMode.None)
                {
                    if (TestSimuIni.IsBTSClientDebug())
                    {
                        extInfo += string.Format(" {0}", SystemSet.Text(_sysConfig.sysSet.StartModee));
                    }
                    else
                    {
                        // _btsRegedit.StartMode holds the allowed modes as integers, so the enum
                        // is cast to int before the lookup. A mode the registration does not list
                        // adds no name.
                        if (_btsRegedit.StartMode.Contains((int)(_sysConfig.sysSet.StartModee)))
                        {
                            extInfo += string.Format(" {0}", SystemSet.Text(_sysConfig.sysSet.StartModee));
                        }
                    }

                    // The plus-mode project name is appended whenever the mode is a plus mode,
                    // even when the mode name itself was left out above.
                    if (SystemSet.IsPlus(_sysConfig.sysSet.StartModee))
                    {
                        // Each link of the chain is checked, because the plus window, its
                        // AutoLinePlus or its config may not exist yet. Any missing link adds no
                        // project name.
                        if (_MiniCellPlusWnd != null && _MiniCellPlusWnd.AutoLinePlus != null && _MiniCellPlusWnd.AutoLinePlus._configPlus != null)
                        {
                            string strProjectName = _MiniCellPlusWnd.AutoLinePlus._configPlus.strNewProjectName;
                            if (!string.IsNullOrWhiteSpace(strProjectName))
                            {
                                extInfo += string.Format("_{0}", strProjectName);
                            }
                        }
                    }
                }
            }

            // The debug tag is added in both the registered and the unregistered case, after any
            // other suffix.
            if (TestSimuIni.IsBTSClientDebug())
            {
                extInfo += " (DEBUG)";
            }

            string text = string.Format("{0} (R3){1}{2}",
                this.ProductVersion, "2021.07.02", extInfo);
            return text;
        }

        /// <summary>
        /// 取得中间编辑区域所属的客户端
        /// </summary>
        /// <returns></returns>
        public Client GetCurrentClient()
        {
            // Returns the shared field as is. It can be null, as the null checks on _currentClient
            // elsewhere in this class allow.
            return _currentClient;
        }

        /// <summary>
        /// 获取当前选中的tree节点
        /// </summary>
        /// <returns></returns>
        public NodeEx GetCurrentTreeNode()
        {
            // Returns the tree node last stored in _currNode, which can be null; the MES bind
            // handler below checks it before use.
            return _currNode;
        }

        public void User_PopupShowing()
        {
        }
        public void MenuSettings_PopupShowing(object sender, EventArgs e)
        {
            // Visibility of the global printer button is managed only outside debug. In debug it
            // keeps whatever visibility it already had.
            if (!TestSimuIni.IsBTSClientDebug())
            {
                if (SystemSet.IsAutoLineStartMode(_sysConfig.sysSet.StartModee))
                {
                    this.btnGlobalPrt.Visible = true;
                }
                else
                {
                    this.btnGlobalPrt.Visible = false;
                }
            }

            // Missing client, lost connection or no login all take this branch. It disables the
            // buttons that need a logged-in session and returns early, so the permission checks
            // below cannot re-enable them.
            if (_currentClient == null
            || !_currentClient.Connected || !_currentClient.IsUserLogin)
            {
                this.btnPrtSet.Enabled = false;
                this.btnPrtSet.Tooltip = Resource.svrOffline;

                this.btnFlowSet.Enabled = false;
                this.btnFlowSet.Tooltip = Resource.svrOffline;

                // In this start mode system settings stay usable while connected but not logged
                // in; other buttons remain disabled.
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.GallaRexAgingType)//未登录时可以使用系统管理
                {
                    // System settings are enabled here only when a client exists and is connected,
                    // even though no user is logged in.
                    if (_currentClient != null && _currentClient.Connected)
                    {
                        this.btnSystemSetting.Enabled = true;
                        this.btnSystemSetting.Tooltip = string.Empty;
                    }
                }
                else
                {
                    this.btnSystemSetting.Enabled = false;
                    this.btnSystemSetting.Tooltip = Resource.svrOffline;
                }

                this.btnGlobalPrt.Enabled = false;
                this.btnGlobalPrt.Tooltip = Resource.svrOffline;

                this.btnEmail.Enabled = false;

                return;
            }

            // Past the early return the user is connected and logged in. Each button's state comes
            // from Allow for its permission type, and a denied button shows the no-permission
            // tooltip.
            bool bAllow = this.Allow(UserManager.type.sysSet);
            this.btnSystemSetting.Enabled = bAllow;
            if (bAllow)
            {
                this.btnSystemSetting.Tooltip = string.Empty;
            }
            else
            {
                this.btnSystemSetting.Tooltip = Resource.noPopedom;
            }

            bAllow = this.Allow(UserManager.type.PrtSet);
            this.btnPrtSet.Enabled = bAllow;
            if (bAllow)
            {
                this.btnPrtSet.Tooltip = string.Empty;
            }
            else
            {
                this.btnPrtSet.Tooltip = Resource.noPopedom;
            }

            bAllow = this.Allow(UserManager.type.FlowTypeSet);
            this.btnFlowSet.Enabled = bAllow;
            if (bAllow)
            {
                this.btnFlowSet.Tooltip = string.Empty;
            }
            else
            {
                this.btnFlowSet.Tooltip = Resource.noPopedom;
            }

            // Global printer settings need no separate permission once a user is logged in.
            this.btnGlobalPrt.Enabled = true;
            this.btnGlobalPrt.Tooltip = string.Empty;

            bAllow = this.Allow(UserManager.type.MailSet);
            this.btnEmail.Enabled = bAllow;
            if (bAllow)
            {
                this.btnEmail.Tooltip = string.Empty;
            }
            else
            {
                this.btnEmail.Tooltip = Resource.noPopedom;
            }
        }

        public void SetEnableBackup()
        {
            if (_backupWnd != null)
            {
                this.Allow(UserManager.type.Backup);
            }
        }
        public void UserMemuAction(UserMenuType type)
        {
            switch (type)
            {
                case UserMenuType.PassWord:
                    // The password dialog opens only for a connected client. It is prefilled with
                    // the user name, group and current password, each decoded from the client's
                    // byte fields by StrChg.ByteToStr.
                    if (_currentClient != null && _currentClient.Connected == true)
                    {
                        PwdChange pwdChangeWnd = new PwdChange(_currentClient);
                        pwdChangeWnd.UserName = StrChg.ByteToStr(_currentClient.UserInfo.User, true);
                        pwdChangeWnd.UserGroup = StrChg.ByteToStr(_currentClient.UserInfo.UserGroup, true);
                        pwdChangeWnd.PwdOld = StrChg.ByteToStr(_currentClient.UserInfo.Pwd, true);
                        pwdChangeWnd.ShowDialog();
                    }
                    break;
                case UserMenuType.Login:
                    // Passes the current client, which may be null, to LoginOut_Click.
                    LoginOut_Click(_currentClient);
                    break;
                case UserMenuType.UserManager:
                    // The user manager dialog opens without a connection check and receives the
                    // current client, which may be null.
                    UserManagerWnd userManagerWnd = new UserManagerWnd();
                    userManagerWnd.Client = _currentClient;
                    userManagerWnd.ShowDialog();
                    break;
            }
        }
        public void ChangedAuthorityMode(bool isOnline)
        {
            try
            {
                if (isOnline)
                {
                    // The online path opens the dialog in server mode with the stored authority
                    // type and address. On OK both values are saved and LoginOut_Click runs with
                    // the current client. Cancel leaves the configuration untouched.
                    BTS.MenuBarView.AuthorityServiceWnd wnd = new BTS.MenuBarView.AuthorityServiceWnd(BTS.MenuBarView.AuthorityServiceWnd.wndType.server, _sysConfig.Authority, _sysConfig.AuthorityIP);
                    if (wnd.ShowDialog() == DialogResult.OK)
                    {
                        _sysConfig.AuthorityIP = wnd.IP;
                        _sysConfig.Authority = wnd.Authority;
                        SaveConfig();
                        LoginOut_Click(_currentClient);
                    }
                }
                else
                {
                    // In automatic authority mode the local dialog is not offered.
                    if (_sysConfig.Authority == SysConfigParam.AuthorityType.auto)
                    {
                        return;
                    }

                    // The local path works like the server path but opens the dialog in local
                    // mode. It is reached only when authority is not automatic.
                    BTS.MenuBarView.AuthorityServiceWnd wnd = new BTS.MenuBarView.AuthorityServiceWnd(BTS.MenuBarView.AuthorityServiceWnd.wndType.local, _sysConfig.Authority, _sysConfig.AuthorityIP);
                    if (wnd.ShowDialog() == DialogResult.OK)
                    {
                        _sysConfig.AuthorityIP = wnd.IP;
                        _sysConfig.Authority = wnd.Authority;
                        SaveConfig();
                        LoginOut_Click(_currentClient);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        public void ChangedLanguage(SysConfigParam.Language_Tpye type)
        {
            try
            {
                // The language is saved before the screen text is refreshed, so the choice
                // persists even if RefreshLanguage throws; that error is only logged.
                _sysConfig.Language = type;
                SaveConfig();
                RefreshLanguage();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        public void SystemMenuAction(SystemMenuType type)
        {
            switch (type)
            {
                // Each system menu entry maps to one handler. Click handlers get null sender and
                // event arguments because no control raised them.
                case SystemMenuType.SystemSetting:
                    OnSystemSetting();
                    break;
                case SystemMenuType.Printer:
                    OnPrtSetClick();
                    break;
                case SystemMenuType.Process:
                    OnFlowSetClick();
                    break;
                case SystemMenuType.Help:
                    btnViewHelp_Click(null, null);
                    break;
                case SystemMenuType.About:
                    btnAbout_Click(null, null);
                    break;
                case SystemMenuType.Login:
                    // The Login entry goes to btnRegedit_Click, not to the user login flow in
                    // UserMemuAction.
                    btnRegedit_Click(null, null);
                    break;
            }
        }

        public void ToolMenuAction(ToolMenuType type)
        {
            try
            {
                // Unlike SystemMenuAction, these tool handlers run inside a try block. An
                // exception from any of them is logged rather than passed to the menu.
                switch (type)
                {
                    case ToolMenuType.DataAanlyze:
                        btnBtsDa_Click(null, null);
                        break;
                    case ToolMenuType.DataExport:
                        btnBtsDaEx_Click(null, null);
                        break;
                    case ToolMenuType.DaGraph_Module:
                        btnZwjList_Click(null, null);
                        break;
                    case ToolMenuType.DeleteHisData:
                        btnDelHisData_Click(null, null);
                        break;
                    case ToolMenuType.DownloadLog:
                        btnDownloadLog_Click(null, null);
                        break;
                    case ToolMenuType.BuildTest:
                        btnBuildTest_Click(null, null);
                        break;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        public void ChangedShowItemType(ShowItemType type)
        {
            try
            {
                // Each display type maps to the matching configured view type. Values not listed
                // here do nothing.
                switch (type)
                {
                    case ShowItemType.List:
                        OnSubBtnViewClick(SysConfigParam.View_Type.List);
                        break;
                    case ShowItemType.MiniCell:
                        OnSubBtnViewClick(SysConfigParam.View_Type.MiniCell);
                        break;
                    case ShowItemType.MiniCellPlus:
                        OnSubBtnViewClick(SysConfigParam.View_Type.MiniCellPlus);
                        break;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 定时刷新状态信息与DS数据上抛实现过程
        /// </summary>
        private void StatusThreadDS()
        {
            // Mail settings are read once when the thread starts, so later changes take effect
            // only after a restart.
            EmailParameterSet emailSet = new EmailParameterSet(_sysConfig.sysSet.Mailinfo);
            try
            {
                // The web service address is read again from configuration before every call
                // below. A changed address therefore takes effect without a restart, unlike the
                // mail settings.
                string url = _sysConfig.sysSet.Urladdress;
                // One two-element argument buffer is shared by every web call in the loop. For
                // alarm calls it holds the one-based channel number and a message. For chamber
                // queries it holds the host name and device ID. Values left by one call remain
                // until overwritten.
                string[] args = new string[2];
                // Maps device ID to the last time finished tests were checked and reported.
                // Entries are added on first sight and never removed.
                var timeSpanBookKeep = new Dictionary<ushort, DateTime>();//记账
                // The loop has no exit condition. It ends only when an exception escapes to the
                // catch block below.
                while (true)
                {
                    if (this._currentClient != null)
                    {
                        // When disconnected, only the upload arguments are refreshed; nothing is
                        // reported.
                        if (!this._currentClient.Connected)
                        {
                            List<Device> LstDev = this._currentClient.LookForAllDev(DevType.type.ZWJ);
                            if (LstDev != null)
                            {
                                foreach (Device dev in LstDev)
                                {
                                    // Every pass overwrites the same two slots, so after the loop
                                    // only the last device in the list remains in args.
                                    args[0] = Dns.GetHostName();
                                    args[1] = dev.DevID.ToString();
                                }
                            }
                        }
                        else
                        {
                            // Only devices of type DevType.type.ZWJ are scanned. The list is
                            // fetched again on every pass, so added or removed devices are picked
                            // up.
                            List<Device> lstDev = this._currentClient.LookForAllDev(DevType.type.ZWJ);
                            if (lstDev != null)
                            {
                                foreach (Device dev in lstDev)
                                {
                                    // Status 2 devices only refresh the upload arguments and are
                                    // skipped; only status 1 devices go on to the alarm, finish
                                    // and chamber checks below.
                                    if (dev.DevStatus == 2)
                                    {
                                        //构建方式模式下的数据上抛参数
                                        args[0] = Dns.GetHostName();
                                        args[1] = dev.DevID.ToString();
                                        continue;
                                    }
                                    else
                                    {
                                        // Devices in any status other than 1 or 2 are skipped
                                        // entirely and get no bookkeeping entry.
                                        if (dev.DevStatus != 1)
                                        {
                                            continue;
                                        }
                                        //正常情况下的数据上抛参数
                                        if (!timeSpanBookKeep.ContainsKey(dev.DevID))
                                        {
                                            // The bookkeeping clock starts when a device is first
                                            // seen in status 1, so its first finished-test report
                                            // waits one full interval from that moment.
                                            timeSpanBookKeep[dev.DevID] = DateTime.Now;
                                        }
                                    }

                                    //获取通道信息
                                    List<Channel> lstChl = this._currentClient.LookForChls(dev.DevType, dev.DevID);
                                    // With no channel list the device is skipped for this pass.
                                    // Its bookkeeping time is not reset, so the report stays due.
                                    if (lstChl == null)
                                        continue;

                                    //记账操作
                                    double doubleBookKeep = 0;
                                    double.TryParse(_sysConfig.sysSet.TimeInterval, out doubleBookKeep);
                                    // TimeInterval is in hours and parsed on every pass; if it
                                    // fails to parse the threshold is 0, so finished tests are
                                    // reported on every loop once any time has passed. Example:
                                    // "0.5" means a report at most every 1800 seconds per device.
                                    if ((DateTime.Now - timeSpanBookKeep[dev.DevID]).TotalSeconds > doubleBookKeep * 3600)
                                    {
                                        // Collects the one-based numbers of channels reported as
                                        // finished in this pass, for the summary mail sent after
                                        // the loop.
                                        List<int> finishList = new List<int>();
                                        foreach (Channel chl in lstChl)
                                        {
                                            if (!chl.TestFinish)
                                                continue;
                                            // Channel numbers shown to the web service and in mail
                                            // are one-based, so the real channel index 0 is
                                            // reported as 1.
                                            finishList.Add(chl.RealChlID + 1);
                                            // A 10 ms pause separates each finished channel before
                                            // its web call.
                                            System.Threading.Thread.Sleep(10);

                                            // The flag is cleared before the call, so a channel is
                                            // reported once even if the web service call below
                                            // fails.
                                            chl.TestFinish = false;

                                            // For the finished-test alarm, args carry the
                                            // one-based channel number and a fixed completion
                                            // message instead of the host and device ID.
                                            args[0] = (chl.RealChlID + 1).ToString();
                                            args[1] = "通道测试完成";
                                            url = _sysConfig.sysSet.Urladdress;
                                            //获取测试结果
                                            string result = WebServiceCaller.WebServiceDS(url, "ReceiveAlarmMessageFromCabinet", args);
                                            LogFile.LogHit($"测试完成提醒ReceiveAlarmMessageFromCabinet接口返回值:{result}");
                                            if (!string.IsNullOrWhiteSpace(result))
                                            {
                                                // An OK reply sets MailRemind, which suppresses the
                                                // waiting-state reminder for this channel later. A
                                                // reply containing both OK and NG sets the flag and
                                                // still ends the scan.
                                                if (result.IndexOf("OK") >= 0)
                                                {
                                                    chl.MailRemind = true;
                                                }
                                                if (result.IndexOf("NG") >= 0)
                                                {
                                                    // Only the timeout form of an NG reply sends a
                                                    // failure mail. Any other NG reply just stops the
                                                    // scan.
                                                    if (result.IndexOf("NG|访问超时") >= 0)
                                                    {
                                                        emailSet.SendContent = "调用ReceiveAlarmMessageFromCabinet失败";
                                                        emailSet.MailSend("", "", "");
                                                    }
                                                    // Any NG reply stops reporting further finished
                                                    // channels for this device in this pass, but the
                                                    // remaining flags were not yet cleared, so those
                                                    // channels are reported in a later pass.
                                                    break;
                                                }
                                            }
                                        }
                                        // The timestamp is reset even when the loop above stopped
                                        // early on NG, so the next report waits another full
                                        // interval.
                                        timeSpanBookKeep[dev.DevID] = DateTime.Now;
                                        //邮件发送
                                        if (finishList.Count > 0)
                                        {
                                            // Example: a device with real channels 0 and 5
                                            // finished gives the device label followed by the list
                                            // "1, 6, ", trailing separator included.
                                            string strFinish = $"{GetDevString(dev.DevID)},已完成通道号:";
                                            foreach (int chlNumber in finishList)
                                            {
                                                strFinish += chlNumber.ToString() + ", ";
                                            }
                                            emailSet.MailSend("测试完成提醒", "测试完成提醒", strFinish);
                                        }
                                    }
                                    // Starts as an empty info object and is replaced only when a
                                    // chamber reply is parsed below.
                                    ChlViewRightMenu.ThermostatInfo stc = new ChlViewRightMenu.ThermostatInfo();
                                    // Limits the chamber query to once per device per pass. The
                                    // first online channel found working triggers it, and later
                                    // working channels in the same pass skip it.
                                    bool bHaveReadedStc = false;
                                    foreach (Channel chl in lstChl)
                                    {
                                        // A channel counts as finished only on a working-to-stop
                                        // transition seen by this loop; the flag is consumed by
                                        // the next bookkeeping pass, which clears it after
                                        // reporting.
                                        if (chl.BeforeWorkTypee != chl.WorkTypee)
                                        {
                                            if (chl.BeforeWorkTypee == WorkType.type.working && chl.WorkTypee == WorkType.type.stop)
                                            {
                                                chl.TestFinish = true;
                                            }
                                            chl.BeforeWorkTypee = chl.WorkTypee;
                                        }

                                        // Offline channels still get the transition tracking
                                        // above. The waiting, working and chamber logic below runs
                                        // only for online channels.
                                        if (chl.IsOnline)
                                        {
                                            // MailRemind stays false until the web service answers
                                            // OK, so a waiting channel is mailed and reported
                                            // again on every loop pass until then.
                                            if (chl.WorkTypee == WorkType.type.waiting && chl.MailRemind == false)
                                            {
                                                // For the protection alarm, args[0] is the one-based
                                                // channel number. Example: real channel 3 is sent as
                                                // "4".
                                                args[0] = (chl.RealChlID + 1).ToString();
                                                UInt32 iPrtCode = chl.PrtCode;
                                                // Protection codes are looked up in the shared
                                                // DevLog table to get the text sent as args[1].
                                                if (DevLog.GetInstance().DicLogs.ContainsKey(iPrtCode))
                                                {
                                                    DevLogItem item = DevLog.GetInstance().DicLogs[iPrtCode];
                                                    // If the protection code is not in the log table,
                                                    // args[1] keeps whatever the previous call left in
                                                    // it, such as a device ID or an earlier protection
                                                    // text.
                                                    args[1] = item.PrtCh;
                                                }
                                                // A 500 ms pause comes before the mail and web call
                                                // for each waiting channel, on top of the 2 second
                                                // loop delay.
                                                System.Threading.Thread.Sleep(500);

                                                //调用邮件通道接口
                                                string mailContent = $"{GetDevString(dev.DevID)},通道号:{chl.RealChlID + 1},保护代码:{args[1]}";
                                                // The reminder mail is sent before the web call and
                                                // does not depend on its reply.
                                                emailSet.MailSend("通道保护提醒", "通道保护提醒", mailContent);
                                                //调用WEB服务接口
                                                url = _sysConfig.sysSet.Urladdress;
                                                string result = WebServiceCaller.WebServiceDS(url, "ReceiveAlarmMessageFromCabinet", args);
                                                Common.LogFile.LogHit($"ReceiveAlarmMessageFromCabinet接口返回值:{result}");
                                                if (string.IsNullOrWhiteSpace(result))
                                                {
                                                    // An empty reply skips the working checks below for
                                                    // this channel in this pass.
                                                    continue;
                                                }
                                                // As in the finished-test branch, OK marks the
                                                // channel as reminded, so later passes no longer
                                                // mail or report it while it stays waiting.
                                                if (result.IndexOf("OK") >= 0)
                                                {
                                                    chl.MailRemind = true;
                                                }
                                                if (result.IndexOf("NG") >= 0)
                                                {
                                                    // Only the timeout form of NG sends a failure mail;
                                                    // every NG reply ends the scan.
                                                    if (result.IndexOf("NG|访问超时") >= 0)
                                                    {
                                                        emailSet.SendContent = "调用ReceiveAlarmMessageFromCabinet失败";
                                                        emailSet.MailSend("", "", "");
                                                    }
                                                    // NG from the alarm call abandons the rest of this
                                                    // device's channels for this pass, including the
                                                    // chamber check.
                                                    break;
                                                }

                                            }

                                            // A channel that is working again loses any pending
                                            // finished flag that was not reported yet, so a
                                            // stop/restart within one interval is never reported.
                                            if (chl.WorkTypee == WorkType.type.working)
                                            {
                                                chl.TestFinish = false;
                                            }

                                            // This block checks the same condition again and holds
                                            // the chamber query and limit checks for the first
                                            // working channel.
                                            if (chl.WorkTypee == WorkType.type.working)
                                            {
                                                //获取温箱信息
                                                if (!bHaveReadedStc)
                                                {
                                                    bHaveReadedStc = true;

                                                    System.Threading.Thread.Sleep(500);

                                                    // For the chamber query, args switch back to host
                                                    // name and device ID.
                                                    args[0] = Dns.GetHostName();
                                                    args[1] = dev.DevID.ToString();
                                                    url = _sysConfig.sysSet.Urladdress;

                                                    // The retries run back to back with no pause between
                                                    // attempts.
                                                    string cabResult = String.Empty;
                                                    // Up to three attempts; a reply counts as good only
                                                    // when it is non-empty and contains no "NG". After
                                                    // the third failure cabResult holds the last reply.
                                                    for (int i = 0; i < 3; i++)
                                                    {
                                                        cabResult = WebServiceCaller.WebServiceDS(url, "GetMachineTotalInfoByPCName_CabinetDeviceID", args);

                                                        LogFile.LogHit(
                                                            string.Format("GetMachineTotalInfoByPCName_CabinetDeviceID接口返回值:{0}",
                                                                cabResult));
                                                        if (!string.IsNullOrWhiteSpace(cabResult) && cabResult.IndexOf("NG") < 0)
                                                        {
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            // The first two failures log a retry message
                                                            // numbered 1 and 2; the third logs that retries are
                                                            // exhausted.
                                                            if (i != 2)
                                                            {
                                                                LogFile.LogHit($"接口调用失败，重试第{i+1}次");
                                                            }
                                                            else
                                                            {
                                                                LogFile.LogHit($"接口调用失败超过重试次数");
                                                            }
                                                        }

                                                    }

                                                    // A non-empty result here is either the first good
                                                    // reply or the last NG reply after three failed
                                                    // attempts.
                                                    if (!string.IsNullOrWhiteSpace(cabResult))
                                                    {
                                                        if (cabResult.IndexOf("NG") >= 0)
                                                        {
                                                            if (cabResult.IndexOf("NG|访问超时") >= 0)
                                                            {
                                                                emailSet.SendContent = "调用GetMachineTotalInfoByPCName_CabinetDeviceID失败";
                                                                emailSet.MailSend("", "", "");
                                                            }
                                                            Common.LogFile.LogErr(string.Format("设备NG,故障代码:{0}", cabResult));
                                                            // Only the channel that triggered the chamber read
                                                            // is stopped here, and break ends the scan of this
                                                            // device's channels for this pass.
                                                            ChlViewRightMenu.OnMenuStopSingle(_sysConfig, _currentClient, chl,
                                                                lstChl,
                                                                false);
                                                            // MessageBox.Show blocks this background loop until
                                                            // the user closes it, so all devices wait while a
                                                            // fault dialog is open.
                                                            System.Windows.Forms.MessageBox.Show(
                                                                string.Format("设备NG,故障代码:{0}", cabResult));
                                                            break;
                                                        }

                                                        // The reply is parsed into the chamber info, whose
                                                        // alarm flag and current and set temperature and
                                                        // humidity drive the checks below.
                                                        stc = ChlViewRightMenu.StringParsing(cabResult);
                                                        // A nonzero ErrorAlarm stops the channel, logs and
                                                        // mails the alarm text, shows a dialog and ends this
                                                        // device's channel scan.
                                                        if (stc.ErrorAlarm != 0)
                                                        {
                                                            Common.LogFile.LogErr(string.Format("温箱出现故障,故障代码:{0}", stc.AlarmText));
                                                            ChlViewRightMenu.OnMenuStopSingle(_sysConfig, _currentClient, chl, lstChl, false);

                                                            // The mail starts with the device label from
                                                            // GetDevString, followed by the parsed alarm text.
                                                            string emailTemperatureContent = $"{GetDevString(dev.DevID)}，,故障代码:{stc.AlarmText}";
                                                            emailSet.MailSend("温箱故障提醒", "温箱故障提醒", emailTemperatureContent);
                                                            System.Windows.Forms.MessageBox.Show(
                                                                string.Format("温箱出现故障,故障代码:{0}", stc.AlarmText));
                                                            break;
                                                        }

                                                        //温度湿度判断是否停止测试
                                                        double doubleTempeStr = 0;
                                                        double.TryParse(_sysConfig.sysSet.TempeStr, out doubleTempeStr);
                                                        // A limit of -1 turns this check off. A value that
                                                        // fails to parse becomes 0, so any deviation at all
                                                        // stops the test. Example: set 25, now 27.5, limit 2
                                                        // gives 2.5 > 2 and the test stops.
                                                        if (doubleTempeStr != -1)
                                                        {
                                                            if (Math.Abs(stc.NowTemperature - stc.SetTemperature) > doubleTempeStr)
                                                            {
                                                                Common.LogFile.LogErr("温度不在设定值规定范围,测试停止!");
                                                                ChlViewRightMenu.OnMenuStopSingle(_sysConfig, _currentClient,
                                                                    chl,
                                                                    lstChl,
                                                                    false);

                                                                // The mail lists both the temperature and the
                                                                // humidity readings and limits, even though only the
                                                                // temperature check failed.
                                                                string emailTemperatureContent = $"{GetDevString(dev.DevID)}温度超出范围提醒: \r\n"
                                                                   + $"当前温度：{stc.NowTemperature}\r\n"
                                                                   + $"设定温度：{stc.SetTemperature}\r\n"
                                                                   + $"浮动范围值：{_sysConfig.sysSet.TempeStr}"
                                                                   + $"当前湿度：{stc.NowHumidity}\r\n"
                                                                   + $"设定湿度：{stc.SetHumidity}\r\n"
                                                                   + $"浮动范围值：{_sysConfig.sysSet.HumiStr}";
                                                                Common.LogFile.LogErr(emailTemperatureContent);
                                                                emailSet.MailSend("温度超出范围提醒", "温度超出范围提醒", emailTemperatureContent);
                                                                System.Windows.Forms.MessageBox.Show(
                                                                    "温度不在设定值规定范围,测试停止!");
                                                                break;
                                                            }
                                                        }

                                                        // The humidity check runs only when the temperature
                                                        // check passed or was turned off, because a
                                                        // temperature stop breaks out of the channel loop
                                                        // first.
                                                        double doubleHumiStr = 0;
                                                        double.TryParse(_sysConfig.sysSet.HumiStr, out doubleHumiStr);
                                                        // Same rule as the temperature check: -1 disables it
                                                        // and an unparsable limit acts as 0.
                                                        if (doubleHumiStr != -1)
                                                        {
                                                            if (Math.Abs(stc.NowHumidity - stc.SetHumidity) > doubleHumiStr)
                                                            {
                                                                Common.LogFile.LogErr("湿度不在设定值规定范围,测试停止!");
                                                                ChlViewRightMenu.OnMenuStopSingle(_sysConfig, _currentClient,
                                                                    chl,
                                                                    lstChl,
                                                                    false);

                                                                // This mail carries the same full set of readings as
                                                                // the temperature mail, with only the heading
                                                                // changed.
                                                                string emailTemperatureContent = $"{GetDevString(dev.DevID)}湿度超出范围提醒: \r\n"
                                                                  + $"当前温度：{stc.NowTemperature}\r\n"
                                                                  + $"设定温度：{stc.SetTemperature}\r\n"
                                                                  + $"浮动范围值：{_sysConfig.sysSet.TempeStr}"
                                                                  + $"当前湿度：{stc.NowHumidity}\r\n"
                                                                  + $"设定湿度：{stc.SetHumidity}\r\n"
                                                                  + $"浮动范围值：{_sysConfig.sysSet.HumiStr}";
                                                                Common.LogFile.LogErr(emailTemperatureContent);
                                                                emailSet.MailSend("湿度超出范围提醒", "湿度超出范围提醒", emailTemperatureContent);
                                                                System.Windows.Forms.MessageBox.Show(
                                                                    "湿度不在设定值规定范围,测试停止!");
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // An empty reply after all retries is treated like a
                                                        // fault and stops the channel.
                                                        ChlViewRightMenu.OnMenuStopSingle(_sysConfig, _currentClient, chl,
                                                            lstChl,
                                                            false);
                                                        Common.LogFile.LogErr("GetMachineTotalInfoByPCName_CabinetDeviceID接口返回值异常!");
                                                        System.Windows.Forms.MessageBox.Show(
                                                            "GetMachineTotalInfoByPCName_CabinetDeviceID接口返回值异常!");
                                                    }
                                                }
                                            }

                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The loop polls every 2 seconds, plus the 500 ms pauses taken before each web
                    // call.
                    Thread.Sleep(2000);
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the monitoring thread for good; it is only logged and mailed,
                // not restarted.
                LogFile.LogErr(string.Format("DS上抛数据线程{0}", ex.ToString()));
                // The mail carries the full exception text as its content, after the same text is
                // written to the error log.
                emailSet.SendContent = string.Format("DS上抛数据线程{0}", ex.ToString());
                emailSet.MailSend("", "", "");
            }
        }

        private string GetDevString(int DevID)
        {
            // Builds the device label used at the start of every mail body.
            string result = string.Empty;
            string strLocation = string.Empty;
            // Devices without a configured area are labelled with the unknown-area text.
            if (_sysConfig.sysSet.DictDSDev2Location.ContainsKey(DevID))
                strLocation = _sysConfig.sysSet.DictDSDev2Location[DevID];
            else
            {
                // Example: DevID 5 with no configured area on host PC1 gives the unknown-area
                // text, then PC1, then device number 5, ending with a trailing space.
                strLocation = Resource.UnknownArea;
            }
            return
                $"设备区域:{strLocation} 电脑名:{Dns.GetHostName()}，设备号:{DevID} ";
        }

        private void InitHZHPThread()
        {
        }

        public void TDMS(Channel chl, string Status)
        {
            try
            {
                // Upload happens only when enabled and a server address is set; errors are logged
                // and never rethrown to the caller.
                if (_sysConfig.sysSet.isUpLoad && !string.IsNullOrWhiteSpace(_sysConfig.sysSet.UpLoadServerIP))
                {
                    //时间格式化
                    DateTimeFormatInfo dtformat = new DateTimeFormatInfo();
                    // The date pattern also carries the time, and ToString uses that pattern
                    // to format the timestamp for upload.
                    dtformat.ShortDatePattern = "yyyy/MM/dd HH:mm:ss";
                    // The timestamp is the current local time as year/month/day and 24-hour time,
                    // for example a month and day always written with two digits. The remaining
                    // arguments are passed to TDMSPost.UploadPost as they stand.
                    TDMSPost.UploadPost(chl, Status, DateTime.Now.ToString(dtformat.ShortDatePattern, dtformat),"","",
                        _sysConfig.sysSet.UpLoadServerIP, Encoding.Default, 3, "application/json");
                }
            }
            catch (Exception ex)
            {
                // A failed upload is written to the error log and also to the console, and the
                // caller continues normally.
                LogFile.LogErr(ex.ToString());
                //TDMS管控发送post文件失败
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// 启动泰坦Upgrade服务
        /// </summary>
        public void StartUpTFTP()
        {
            try
            {
                // The firewall rule is attempted on every call, before the server check, and a
                // failure does not stop the server from starting.
                FireWall.FireWall.AuthFireWall(Process.GetCurrentProcess().ProcessName, Process.GetCurrentProcess().MainModule.FileName, 0, 2);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("添加防火墙例外异常;" + ex.ToString());
            }

            try
            {
                // The server is created only once; calling again while it exists does nothing.
                if (_TftpServer != null)
                    return;

                // The folder is set only on the first successful start, because of the early
                // return above. Both request handlers compare resolved paths against this value.
                TFTPServerDirectory = Common.BTS.ZwjUpgradeTempDir();

                LogFile.LogHit(string.Format("启动TFTP,端口号:{0},路径:{1}",_sysConfig.sysSet.TftpPort, TFTPServerDirectory));

                //启动TFTP
                _TftpServer = new TftpServer((int)_sysConfig.sysSet.TftpPort);
                // Handlers are attached before Start, so no read or write request arrives without
                // a handler.
                this._TftpServer.OnReadRequest += new TftpServerEventHandler(server_OnReadRequest);
                this._TftpServer.OnWriteRequest += new TftpServerEventHandler(server_OnWriteRequest);

                this._TftpServer.Start();
            }
            catch (Exception ex)
            {
                LogFile.LogErr("启动TFTP异常;" + ex.ToString());
            }
        }

        private void server_OnWriteRequest(ITftpTransfer transfer, EndPoint client)
        {
            string file = Path.Combine(TFTPServerDirectory, transfer.Filename);
            // Resolves the full path so names holding ".." or an absolute path cannot write
            // outside the upgrade directory.
            if (!Path.GetFullPath(file).StartsWith(TFTPServerDirectory, StringComparison.InvariantCultureIgnoreCase))
            {
                CancelTransfer(transfer, TftpErrorPacket.AccessViolation);
                return;
            }
            // Existing files are never overwritten; FileMode.CreateNew would also throw if the
            // file appeared after this check.
            if (File.Exists(file))
            {
                CancelTransfer(transfer, TftpErrorPacket.FileAlreadyExists);
                return;
            }

            // The log line records the client endpoint of the accepted write before the stream is
            // opened.
            OutputTransferStatus(transfer, "接受来自的写请求 " + client);

            // The new file stream goes to the transfer, and transfer_OnFinished or
            // transfer_OnError closes it.
            StartTransfer(transfer, new FileStream(file, FileMode.CreateNew));
        }


        private void server_OnReadRequest(ITftpTransfer transfer, EndPoint client)
        {
            try
            {
                // FileInfo resolves the combined path to an absolute form, so the containment
                // check below sees ".." segments already removed.
                FileInfo fileInfo =
                    new FileInfo(Path.Combine(TFTPServerDirectory, transfer.Filename));
                // Same containment check for reads, so clients can only fetch files under the
                // upgrade directory.
                if (!fileInfo.FullName.StartsWith(TFTPServerDirectory, StringComparison.InvariantCultureIgnoreCase))
                {
                    CancelTransfer(transfer, TftpErrorPacket.AccessViolation);
                    return;
                }

                // A request for a missing file is refused with the TFTP file-not-found error
                // instead of throwing when the stream opens.
                if (!fileInfo.Exists)
                {
                    CancelTransfer(transfer, TftpErrorPacket.FileNotFound);
                    return;
                }

                OutputTransferStatus(transfer, "接受来自的请求 " + client);
                // FileShare.ReadWrite lets the file be read while another transfer is still
                // writing it.
                StartTransfer(transfer,
                    new FileStream(fileInfo.FullName, FileMode.Open, FileAccess.Read,
                        FileShare.ReadWrite));
            }
            catch (Exception ex)
            {
                LogFile.LogErr("接收TFTP消息异常;" + ex.ToString());
            }
        }

        /// <summary>
        /// Attaches the progress, error and finished handlers before starting, so the
        /// end-of-transfer handlers can close the stream passed in. Any exception is only logged.
        /// </summary>
        private void StartTransfer(ITftpTransfer transfer, Stream stream)
        {
            try
            {
                transfer.OnProgress += new TftpProgressHandler(transfer_OnProgress);
                transfer.OnError += new TftpErrorHandler(transfer_OnError);
                transfer.OnFinished += new TftpEventHandler(transfer_OnFinished);
                transfer.Start(stream);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("添加TFTP消息响应异常;" + ex.ToString());
            }
        }

        /// <summary>
        /// Used only on refused requests, before any stream is opened, so there is nothing to
        /// close. The reason's message goes to the log and the packet goes to the client.
        /// </summary>
        private void CancelTransfer(ITftpTransfer transfer, TftpErrorPacket reason)
        {
            OutputTransferStatus(transfer, "取消传递： " + reason.ErrorMessage);
            transfer.Cancel(reason);
        }

        private void transfer_OnError(ITftpTransfer transfer, TftpTransferError error)
        {
            try
            {
                OutputTransferStatus(transfer, "错误: " + error);

                // The stream opened in StartTransfer is closed here or in OnFinished; these
                // handlers are what release the file handle.
                transfer.InputOutputStream.Close();
            }
            catch (Exception ex)
            {
                LogFile.LogErr("传递错误处理异常;" + ex.ToString());
            }
        }

        private void transfer_OnFinished(ITftpTransfer transfer)
        {
            try
            {
                // On normal completion the stream is closed, which flushes an uploaded file to
                // disk.
                OutputTransferStatus(transfer, "完成");
                transfer.InputOutputStream.Close();
            }
            catch (Exception ex)
            {
                LogFile.LogErr("传递完成处理异常;" + ex.ToString());
            }
        }

        private void transfer_OnProgress(ITftpTransfer transfer, TftpTransferProgress progress)
        {
        }

        /// <summary>
        /// Example: file "fw.bin" with message "完成" logs "TFTP日志：[fw.bin] 完成".
        /// </summary>
        private void OutputTransferStatus(ITftpTransfer transfer, string message)
        {
            LogFile.LogHit(string.Format("TFTP日志：[{0}] {1}", transfer.Filename, message));
        }

        private void StripMenuItemViewMESBind_Click(object sender, EventArgs e)
        {
            try
            {
                // The bind dialog is offered only for an online device node.
                if (_currNode == null
                    || _currNode.NodeType != NodeEx.type.device
                    || !_currNode.IsOnline)
                {
                    return;
                }

                // Fetches the channels of the selected device from the current client. The same
                // list goes to the dialog and is walked after it closes.
                List<Channel> lstChl = _currentClient.LookForChls(_currNode.DeviceType, _currNode.DevID);
                ViewMESBindWnd wnd = new ViewMESBindWnd();
                wnd.CurrentClient = _currentClient;
                wnd.ListChls = lstChl;
                wnd.SysSet = _sysConfig.sysSet;
                DialogResult drt = wnd.ShowDialog();
                // On OK each channel's list-view entry has HaveQuavilorMes cleared. Cancel changes
                // nothing.
                if (drt == DialogResult.OK)
                {
                    foreach (Channel chl in lstChl)
                    {
                        // With no list view there is nothing to update, so the loop ends at once.
                        if (_listViewWnd == null)
                        {
                            break;
                        }

                        // The list view finds its channel entry by server address and channel,
                        // then clears the flag on that entry.
                        _listViewWnd.LookForChl(_currentClient.SvrIP, chl).HaveQuavilorMes = false;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("右键打开'查看MES绑定关系'按钮时异常:" + ex.ToString());
            }
        }

        /// <summary>
        /// 暂停图标根据界面偏移量
        /// </summary>
        private void IniAutoLineStopSignfollowBind()
        {
            // Both Move and Resize run the same follow handler. Calling this method again adds the
            // handlers a second time.
            this.Move += new EventHandler(AutoLineStopSignfollow);
            this.Resize += new EventHandler(AutoLineStopSignfollow);
        }
        private void AutoLineStopSignfollow(object sender, EventArgs e)
        {
            if (_miniCellWnd != null)
            {
                if (_miniCellWnd._autoLineStopSign == null)
                {
                    return;
                }
                int height = _miniCellWnd._autoLineStopSign.Height;
            }
        }

        /// <summary>
        /// 利用上位机通知下位机对时
        /// </summary>
        /// <param name="sDevID"></param>
        public void SetZwjTimeSync(Common.DevType.type devType, ushort sDevID)
        {
            // The call goes straight to the current client with no null check, so a client must be
            // selected first. The device type and ID pass through unchanged.
            _currentClient.SendSetRtc(devType, sDevID);
        }
    }
}
