/*
 * Handles network replies and alarms that reach the main control. These cover permission lookups
 * during login and user management, permission-write results, version, serial and IP queries, test
 * start and test IDs, disk and heartbeat alarms, protection-code changes, reserve-pause queries
 * and device remarks. Each handler reads the untyped Msg1–Msg4 slots of NetEvent, and what a slot
 * holds differs per event. Many handlers branch on the runtime type of the slot holding the
 * requesting window or step, so that the reply goes back to the object that asked. Results are
 * written into device or channel objects (followed by Refresh), handed to BackupManager, or shown
 * through _alarmWnd, which InitAlarmWnd must prepare first.
 */
using AutoLine;
using BTS.CurrentView;
using BTS.Download;
using BTS.MESAPI;
using BTS.MiniCell352;
using BTS.PipeAPI;
using BTS.Resource2;
using BTS.RigthMenuView;
using BTS.Steps;
using BTSCS;
using Common;
using Common.Log;
using Common.Nda;
using Common.Steps;
using Network;
using Steps;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BTS
{
    public partial class MainUc : UserControl
    {
        /// <summary>
        /// Handles a permission lookup reply. Msg4 carries a result code, Msg3 the object that
        /// asked, Msg1 the user-group list and Msg2 the user list. Error codes are checked first,
        /// so the list handling below only runs for codes other than 3, 4 and 5.
        /// </summary>
        private void OnGetPopeDom(NetEvent e)
        {
            // Replies whose requester renders as this view-model type name are left alone here.
            if (e.Msg3 != null && e.Msg3.ToString() == "WpfBTS.ViewModel.MainViewModel")
            { return; }

            // The unboxing cast requires Msg4 to hold a boxed byte; null or any other boxed type
            // throws before any branch runs.
            if ((byte)e.Msg4 == 3)
            {
                // When MainFrame asked, codes 3 and 5 end silently, with no message box; code 4 is
                // shown whoever asked.
                if (e.Msg3 is MainFrame)
                {return;}

                MessageBox.Show(Common.Resource.Resource.pwdErr, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if ((byte)e.Msg4 == 4)
            {
                MessageBox.Show(Common.Resource.Resource.noPopedom, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if ((byte)e.Msg4 == 5)
            {
                if (e.Msg3 is MainFrame)
                {return;}

                MessageBox.Show(Common.Resource.Resource.userNameErr, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //设备返回的权限和用户组不匹配，直接弹出msg框
            if ((byte)e.Msg4 == 5)
            {
                MessageBox.Show(Common.Resource.Resource.invalidUserGroup, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The user manager window gets both lists unchanged and does its own handling.
            if (e.Msg3 is UserManagerWnd)
            {
                ((UserManagerWnd)e.Msg3).OnGetPopedom(e.Msg1, e.Msg2);
                return;
            }

            if (e.Msg3 is UserLogin)
            {
                // The as-casts yield null for a missing or wrong-typed slot, so every use below
                // first checks both lists for null and for at least one entry; only the first
                // entry of each list is used.
                var ugroupInfos = e.Msg1 as List<PacketGetPopedomResp.UGroupInfo>;
                var userInfos = e.Msg2 as List<PacketGetPopedomResp.UserInfo>;

                var loginForm = (UserLogin)e.Msg3;
                // Only a real login stores the user on the client. Other login types only check
                // rights, so for them the Popedom value is not converted before the checks below.
                if (loginForm.LoginType == UserLogin.type.Login)
                {
                    if (ugroupInfos != null && userInfos != null && ugroupInfos.Count > 0 && userInfos.Count > 0)
                    {
                        // The converted code is written back into the list element itself, so the
                        // permission loop further down reads the converted value in this case.
                        ugroupInfos[0].Popedom = UserLogin.BackwardSolutionlPepodomCode(ugroupInfos[0].Popedom);
                        loginForm.Client.SetUserLoginSuccess(ugroupInfos[0], userInfos[0]);
                    }

                    // The backup window's enable flag follows the rights of the user who has just
                    // logged in.
                    if (_backupWnd != null)
                    {
                        _backupWnd.EnableBackup = Allow(UserManager.type.Backup);
                    }
                }

                // An admin requirement passes only on IsAdmin. If either list is empty, neither
                // OnLoginSuccess nor OnLoginFailed is called.
                if (loginForm.PopedomTypeList.Any(item => item.Equals(UserManager.type.Admin)))
                {
                    if (ugroupInfos != null && userInfos != null && ugroupInfos.Count > 0 && userInfos.Count > 0)
                    {
                        if (ugroupInfos[0].IsAdmin)
                        {
                            loginForm.OnLoginSuccess();
                            this.RefreshStatusBar();
                        }
                        else
                        {
                            MessageBox.Show(Common.Resource.Resource.noPopedom, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            loginForm.OnLoginFailed();
                        }
                    }
                }
                else if (loginForm.PopedomTypeList.Count > 0)
                {
                    // Every required permission type must pass UserManager.Allow; the loop stops
                    // at the first one that fails and reports a single failure. Empty lists again
                    // report nothing.
                    if (ugroupInfos != null && userInfos != null && ugroupInfos.Count > 0 && userInfos.Count > 0)
                    {
                        bool allow = true;
                        foreach (var item in loginForm.PopedomTypeList)
                        {
                            if (!UserManager.Allow(ugroupInfos[0].IsAdmin, ugroupInfos[0].Popedom, item, true))
                            {
                                allow = false;
                                break;
                            }
                        }
                        if (allow)
                        {
                            loginForm.OnLoginSuccess();
                            this.RefreshStatusBar();
                        }
                        else
                        {
                            MessageBox.Show(Common.Resource.Resource.noPopedom, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            loginForm.OnLoginFailed();
                        }
                    }
                }
                else
                {
                    // With no required permission types, the login succeeds without looking at the
                    // lists at all.
                    loginForm.OnLoginSuccess();
                    this.RefreshStatusBar();
                }
                return;
            }

            if (e.Msg3 is MainFrame)
            {
                // Replies for a server IP that is no longer in _dicClient are dropped.
                if (_dicClient.ContainsKey(e.SvrIP) == false)
                {
                    return;
                }
                // A UserLogin is built for that server's client, using the user name decoded from
                // its UserInfo bytes, only to run the normal success path. The using block
                // disposes it afterwards, and it is never shown.
                using (UserLogin loginForm = new UserLogin(_dicClient[e.SvrIP], StrChg.ByteToStr(_dicClient[e.SvrIP].UserInfo.User, true), UserLogin.type.Login, _sysConfig)) 
                {
                    var ugroupInfos = e.Msg1 as List<PacketGetPopedomResp.UGroupInfo>;
                    var userInfos = e.Msg2 as List<PacketGetPopedomResp.UserInfo>;
                    if (ugroupInfos != null && userInfos != null && ugroupInfos.Count > 0 && userInfos.Count > 0)
                    {
                        ugroupInfos[0].Popedom = UserLogin.BackwardSolutionlPepodomCode(ugroupInfos[0].Popedom);
                        loginForm.Client.SetUserLoginSuccess(ugroupInfos[0], userInfos[0]);
                        loginForm.OnLoginSuccess();
                        this.RefreshStatusBar();
                    }
                }
            }
        }

        /// <summary>
        /// Handles a permission-write reply. Msg1 is the result byte, where 0 means success, and
        /// Msg2 is the command whose ParentWnd tells which window sent it. Parents other than the
        /// two windows checked here get no feedback.
        /// </summary>
        private void OnSetPopedom(NetEvent e)
        {
            byte result = (byte)e.Msg1;
            var par = e.Msg2 as CmdSetPopedom;
            if (par == null)
            { return; }
            if (par.ParentWnd is UserManagerWnd)
            {
                if (result == 0x00)
                {
                    MessageBox.Show(Common.Resource.Resource.submitSuccess);
                }
                else
                {
                    MessageBox.Show(Common.Resource.Resource.submitFailed);
                }
            }
            else if(par.ParentWnd is PwdChange)
            {
                // A password change closes its window on success and stays open with a message on
                // failure.
                if (result == 0x00)
                {
                    ((PwdChange)par.ParentWnd).Close();
                }
                else
                {
                    MessageBox.Show(Common.Resource.Resource.changePwdFailed);
                }
            }
        }

        /// <summary>
        /// Routes a version reply to whichever of three consumers asked. A StepHead gets a composed
        /// set of version strings, a ViewVersion gets the raw version record, and otherwise the
        /// device-tree entry's version is updated.
        /// </summary>
        private void OnGetVersionInfo(NetEvent e)
        {
            if(e.Msg2 is StepHead)
            {
                var infoFrame = (StepHead)e.Msg2;
                var mainClient = (Network.Client)e.Client;

                // The server part is a fixed prefix plus the client's SvrVerStr. The other three
                // parts stay empty when the device or channel is not found.
                var btsSvrVer = "BTSServer(R3)-" + mainClient.SvrVerStr;
                var zwjVer = string.Empty;
                var chlXwjVer = string.Empty;
                var auxChlXwjVer = string.Empty;
                var meDev = mainClient.LookForDev((DevType.type)e.DevType, e.DevID);
                if (meDev != null)
                {
                    zwjVer = meDev.ZwjVer;
                    // Msg3 holds the channel number as a boxed int here.
                    var chl = mainClient.LookForChl((DevType.type)e.DevType, e.DevID, e.UnitID, (int)e.Msg3);
                    if (chl != null)
                    {
                        // DicXwjInfo is keyed one above the channel's XwjID: a channel with XwjID
                        // 0 reads entry 1, and XwjID 3 reads entry 4.
                        if (meDev.DicXwjInfo.ContainsKey(chl.XwjID + 1))
                        {
                            chlXwjVer = meDev.DicXwjInfo[chl.XwjID + 1].Ver;
                        }

                        // Only the first auxiliary channel is consulted, using the same plus-one
                        // key.
                        if (chl.ListAuxChl.Count > 0)
                        {
                            var auxXwjID = chl.ListAuxChl[0].XwjID;
                            if (meDev.DicXwjInfo.ContainsKey(auxXwjID + 1))
                            {
                                auxChlXwjVer = meDev.DicXwjInfo[auxXwjID + 1].Ver;
                            }
                        }
                    }
                }

                infoFrame.OnGetVersionInfo((NdaDefine.NdaVersionInfo)e.Msg1, btsSvrVer, zwjVer, chlXwjVer, auxChlXwjVer);
                return;
            }

            if (e.Msg2 is BTS.DevTree.ViewVersion)
            { 
                ((BTS.DevTree.ViewVersion)e.Msg2).OnGetVersion(e.DevType, e.DevID, e.UnitID, (int)e.Msg3, (NdaDefine.NdaVersionInfo)(e.Msg1));
                return;
            }

            // Device types at or after PFC in enum order do not update the device tree from this
            // reply.
            if (e.DevType >= (byte)DevType.type.PFC)
            {
                return;
            }
            // The tree is only updated when Msg4 is a boxed uint equal to zero; any other value or
            // type leaves it unchanged.
            if (e.Msg4 is uint && (uint)e.Msg4 == 0)
            {
                var target = (NdaDefine.NdaVersionInfo)e.Msg1;

                var dev = LookForDev(e.SvrIP, (DevType.type)e.DevType, e.DevID);

                if (dev != null)
                {
                    // Only the btZwjVer bytes of the record are shown on the device node, decoded
                    // to text.
                    dev.DevVer = StrChg.ByteToStr(target.btZwjVer, true);
                    dev.Refresh();
                }
            }
        }

        /// <summary>
        /// Routes a main-board serial reply either to a StepHead or to the device tree. The tree
        /// path needs Msg3 to be a boxed uint result and updates only when that result is 0 and the
        /// device exists.
        /// </summary>
        private void OnGetZwjSnEx(NetEvent e)
        {
            if (e.Msg2 is StepHead)
            {
                ((StepHead)e.Msg2).OnGetZwjSn((NdaDefine.NdaZwjSn)e.Msg1);
                return;
            }

            if (e.Msg3 is uint)
            {
                var zwjSn = (NdaDefine.NdaZwjSn)e.Msg1;

                uint result = (uint)e.Msg3;
                var dev = LookForDev(e.SvrIP, (DevType.type)e.DevType, e.DevID);
                if (result == 0 && dev != null)
                {
                    // The GUID bytes are rendered as a hexadecimal string before being shown on
                    // the device node.
                    dev.DevGuid = StrChg.BufToStr16(zwjSn.btGuid, false);
                    dev.Refresh();
                }
            }
        }

        /// <summary>
        /// Only StepHead requesters receive the list of sub-board serials; other requesters are
        /// ignored.
        /// </summary>
        private void OnGetXwjSn(NetEvent e)
        { 
            if (e.Msg2 is StepHead)
            {
                ((StepHead)e.Msg2).OnGetXwjSn((List<NdaDefine.NdaXwjSn>)e.Msg1);
            }
        }

        /// <summary>
        /// Msg1 holds the IP packed into a uint. A ViewZwjXwj receives it raw, while the device
        /// tree gets it converted to text.
        /// </summary>
        private void OnGetZwjIP(NetEvent e)
        {
            if (e.Msg2 is BTS.DevTree.ViewZwjXwj)
            {
                uint result = (uint)e.Msg1;
                ((BTS.DevTree.ViewZwjXwj)e.Msg2).SetIP(result);
            }
            else
            {
                var meDev = LookForDev(e.SvrIP, (DevType.type)(int)e.DevType, e.DevID);
                if (meDev != null)
                {
                    meDev.DevIP = StrChg.GetIpFromUint32((uint)e.Msg1);
                    meDev.Refresh();
                }
            }
        }

        /// <summary>
        /// A ViewZwjXwj receives the raw serial bytes; a missing or non-byte-array Msg1 is ignored.
        /// </summary>
        private void OnGetZwjSn(NetEvent e)
        {                    
            if (e.Msg2 is BTS.DevTree.ViewZwjXwj)
            {
                var _result = e.Msg1 as byte[];
                if (_result != null)
                {
                    ((BTS.DevTree.ViewZwjXwj)e.Msg2).SetSn(_result);
                }
            }
        }

        /// <summary>
        /// Same pattern as the serial reply, but for the main-board version bytes.
        /// </summary>
        private void OnGetZwjVer(NetEvent e)
        {                    
            if (e.Msg2 is BTS.DevTree.ViewZwjXwj)
            {
                var _result = e.Msg1 as byte[];
                if (_result != null)
                {
                    ((BTS.DevTree.ViewZwjXwj)e.Msg2).SetVer(_result);
                }
            }
        }

        /// <summary>
        /// Msg3 carries the sub-board ID for which the version bytes in Msg1 were read.
        /// </summary>
        private void OnGetXwjVer(NetEvent e)
        {                    
            if (e.Msg2 is BTS.DevTree.ViewZwjXwj)
            {
                var _result = e.Msg1 as byte[];
                // The byte cast runs before the null check on the result, so Msg3 must be a boxed
                // byte even when Msg1 is empty.
                byte _XwjID = (byte)e.Msg3;
                if (_result != null)
                {
                    ((BTS.DevTree.ViewZwjXwj)e.Msg2).SetXwjVer(_XwjID, _result);
                }
            } 
        }

        /// <summary>
        /// Completes a successful test start. Msg2 holds the started channels, Msg3 the step, Msg1
        /// a process ID for PFC and later device types, and Msg4 optionally the external requester.
        /// The list view is told first, then backup tasks are queued, then the requester gets its
        /// result.
        /// </summary>
        private void OnStartTestSuccess(NetEvent e)
        {
            var listViewWnd = e.Msg2 as List<Channel>;
            var currStep = e.Msg3 as Step;
            if (listViewWnd == null || currStep == null)
            {
                return;
            }
            if (_listViewWnd != null)
            {
                _listViewWnd.OnStartTest(_currentClient, listViewWnd, currStep);
            }
            // Older device types keep process ID 0, because Msg1 is only read as a uint for PFC
            // and later types.
            uint processID = 0;
            if (e.DevType >= (byte)DevType.type.PFC)
            {
                processID = (uint)e.Msg1;
            }
            // One backup task is queued per started channel with the step's backup settings, and
            // the backup set is saved once after all are added.
            if (currStep.BackupParam != null)
            {
                foreach (var item in listViewWnd)
                {
                    BackupManager.AddTask(currStep.BackupParam, item, processID);
                }
                BackupManager.SaveBackupSet("") ;
            }
            //若启动测试是由pipeserver触发的，启动成功后需告知pipeserver侧
            if (e.Msg4 is PipeApiManager.PipeStremManager)
            {
                ((PipeApiManager.PipeStremManager)e.Msg4).OnActionResult(e.Msg2, true);
            }
            // These checks are independent ifs, so the requester is notified by whichever of the
            // three manager types it actually is.
            if (e.Msg4 is WCFApiManager.WCFStremManager)
            {
                ((WCFApiManager.WCFStremManager)e.Msg4).OnActionResult(e.Msg2, true);
            }
            if (e.Msg4 is ServerManager.MesResult)
            {
                ((ServerManager.MesResult)e.Msg4).OnActionResult(e.Msg2, true);
            }
        }

        /// <summary>
        /// Records the test IDs the device assigned at start. The list view receives Msg1 as is,
        /// then each channel's ID goes into BackupManager, which is saved once after the loop. Any
        /// exception is logged rather than thrown.
        /// </summary>
        private void OnStartTestID(NetEvent e)
        {
            try
            {
                if (_listViewWnd != null)
                {
                    _listViewWnd.OnStartTestID(e.SvrIP, e.DevType, e.DevID, e.UnitID, e.Msg1);
                }
                var datas = e.Msg1 as List<PacketSendTestIDResp.ChlTestID>;
                if (datas != null)
                {
                    foreach (var item in datas)
                    {
                        BackupManager.SetTestID(e.SvrIP, (DevType.type)e.DevType, e.DevID, e.UnitID, item.ChlID, item.TestID);
                        // In MES barcode mode, each channel's binding is also appended to the bind
                        // history.
                        if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.MesBarCodeMode)//扫码绑定模式 - 记录绑定历史
                        {
                            ViewMESBindWnd.WriteHistoryBindInfo(e.SvrIP, (DevType.type)e.DevType, e.DevID, e.UnitID, item.ChlID, item.TestID);
                        }
                    }
                    BackupManager.SaveBackupSet("");
                }
            }
            catch (Exception err)
            {
                LogFile.LogErr("OnStartTestID:" + err.ToString());
            }
        }

        /// <summary>
        /// Raises a disk-space alarm for the client's server, both as an alarm-window entry and as
        /// a pop-up tip. InitAlarmWnd runs first because _alarmWnd is used right after it.
        /// </summary>
        private void OnDiskAlarm(NetEvent e)
        {
            try
            {
                this.InitAlarmWnd();

                var errTip = string.Format(global::Common.Resource.Resource1.diskAlarm, e.Client.SvrIP);
                _alarmWnd.AddTip(null, 0, string.Empty, errTip, AlarmWnd.Lever.Tip);
                // The timer value is the product 1000·60·60·24, which is a day's worth of
                // milliseconds.
                new Tip() { TipMsg = errTip, Timer = 1000 * 60 * 60 * 24 }.Show();
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// Turns a heartbeat reply into offline alarms for devices and channels. It returns early
        /// when both offline counts are zero or below, so the alarm window is only created when
        /// there is something to report.
        /// </summary>
        private void OnClientHeartBeatResp(NetEvent e)
        {
            var msg = e.Msg1 as BTSPLUS.TRespClientHeart;
            if (msg == null)
            {
                return;
            }
            if (msg.NoDfDevsCount <= 0 && msg.NoDfChlsCount <= 0)//无掉线设备或通道时，不打开报警窗口
            {
                return;
            }
            InitAlarmWnd();

            // LastDfTime values are seconds counted from the 1970-01-01 base converted to local
            // time; 0 means no time was reported and selects the message without a duration.
            var curTime = (TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)));
            foreach (var item in msg.NoDfDevsList)
            {
                if (item.LastDfTime == 0)
                {
                    var errTip = string.Format(global::Common.Resource.ResourceN.devNoDf, e.SvrIP, (DevType.type)item.DevType, item.DevID);
                    _alarmWnd.AddTip(null, 0, e.SvrIP, errTip, global::BTS.CurrentView.AlarmWnd.Lever.Error);
                }
                else
                {
                    // Example: a LastDfTime of 3600 gives the base plus one hour. The elapsed time
                    // is taken in minutes and truncated by the int cast, so 90.8 minutes shows as
                    // 90.
                    var lastDfDateTime = curTime.AddSeconds(item.LastDfTime);
                    var spanSeconds = (DateTime.Now - lastDfDateTime).TotalMinutes;
                    var errTip = string.Format(global::Common.Resource.ResourceN.devNoDfMin, e.SvrIP, (DevType.type)item.DevType, item.DevID, (int)spanSeconds);
                    _alarmWnd.AddTip(null, 0, e.SvrIP, errTip, global::BTS.CurrentView.AlarmWnd.Lever.Error);
                }

            }
               
            foreach (var item in msg.NoDfChlsList)
            {
                // Each channel starts again from the base time, so offsets do not add up across
                // channels.
                var lastDfDateTime = curTime;

                // A ChlBase identifies the channel both for the message text and for the alarm
                // entry, while device alarms pass null instead.
                ChlBase chlInfo = new ChlBase();
                chlInfo.DevType = (DevType.type)item.DevType;
                chlInfo.DevID = (ushort)item.DevID;
                chlInfo.UnitID = (byte)item.UnitID;
                chlInfo.ChlID = item.ChlID;

                if (item.LastDfTime == 0)
                {
                    var errTip = string.Format(global::Common.Resource.ResourceN.chlNoDf, e.SvrIP, chlInfo.ToString());
                    _alarmWnd.AddTip(chlInfo, 0, e.SvrIP, errTip, global::BTS.CurrentView.AlarmWnd.Lever.Error);
                }
                else
                {
                    lastDfDateTime = lastDfDateTime.AddSeconds(item.LastDfTime);
                    var spanMinutes = (DateTime.Now - lastDfDateTime).TotalMinutes;
                    var errTip = string.Format(global::Common.Resource.ResourceN.chlNoDfMin,e.SvrIP, chlInfo.ToString(), (int)spanMinutes);
                    _alarmWnd.AddTip(chlInfo, 0, e.SvrIP, errTip, global::BTS.CurrentView.AlarmWnd.Lever.Error);
                }


            }
        }

        //重大的报错提示
        private void OnPrtChanged(NetEvent e)
        {
            // Handles protection changes for a list of channels. Each failed channel with a
            // non-zero protection code gets alarm text and may trigger locks, web posts, NC codes
            // or fire alarms, depending on the mini-cell start mode. The collected channels then
            // drive the factory fire-alarm signal. An exception anywhere skips all remaining
            // channels and that signal, and is only logged.
            try
            {
                var chlList = e.Msg1 as List<Channel>;
                if (chlList == null)
                {
                    return;
                }
                this.InitAlarmWnd();
                // InitAlarmWnd can leave the window unset, in which case nothing is reported.
                if (_alarmWnd == null)
                {
                    return;
                }

                var fireAlarmChlList = new List<Channel>();
                foreach (var chl in chlList)
                {
                    //报警信息显示
                    if (chl.WorkTypee == WorkType.type.Fail
                        || chl.WorkTypee == WorkType.type.FlowFail)
                    {
                        if (chl.PrtCode != 0)
                        {
                            var txt = string.Empty;
                            // Every failed channel with a code is collected for the fire-alarm
                            // signal, whatever the later branches decide.
                            fireAlarmChlList.Add(chl);
                            var prtCode = chl.PrtCode;
                            // PFC and later types look up DicLogsPlus and format with PrtValue;
                            // older types use DicLogs with energy, voltage and scaled current.
                            // Unknown codes are shown in decimal on the first path and in hex on
                            // the second, so code 26 appears as 26 or as 0x1A.
                            if ((byte)chl.DevType >= (byte)DevType.type.PFC)
                            {
                                if (DevLog.GetInstance().DicLogsPlus.ContainsKey(prtCode))
                                {
                                    txt = DevLog.GetInstance().DicLogsPlus[prtCode].Text(prtCode, _sysConfig.Language, chl.PrtValue);
                                }
                                else
                                {
                                    txt = string.Format("{0}：{1}", global::Common.Resource.Resource.undefineLog, prtCode);
                                }
                            }
                            else
                            {
                                if (DevLog.GetInstance().DicLogs.ContainsKey(prtCode))
                                {
                                    // The raw current is divided by the scale of the step's
                                    // current range for that device type before it is put into the
                                    // text.
                                    txt = DevLog.GetInstance().DicLogs[prtCode].Text(prtCode, _sysConfig.Language, chl.CEng, chl.DEng, chl.Volt, chl.Curr / Unit.GetCurrScale(chl.CurrStepRange, chl.DevType), true);
                                }
                                else
                                {
                                    txt = string.Format("{0}：0x{1:X}", global::Common.Resource.Resource.undefineLog, prtCode);
                                }
                            } 
                            _alarmWnd.AddTip(chl.CloneChlBase(), chl.TestID, chl.SvrIP, txt, AlarmWnd.Lever.Tip);

                            if (_sysConfig.sysSet.TipWhenPrt)
                            {
                                this.Focus();//定位到该主界面
                            }
                            if (this._miniCellWnd != null)
                            {
                                // Lock rules only apply to channels not yet locked. The second
                                // rule does not re-read Locked, so a channel that matches both
                                // rules is saved twice and keeps the second reason.
                                if (!chl.Locked)
                                {
                                    if (_miniCellWnd.AutoLineConfig.NegativeCCLock)
                                    {
                                        // The lock fires for a discharge step whose current is
                                        // below zero or a charge step whose current is above zero.
                                        if ((chl.StepType == StepType.type.Discharge && chl.Curr < 0)
                                            || (chl.StepType == StepType.type.Charge && chl.Curr > 0))//BTS-9508（负流锁定通道功能无效）
                                        {
                                            var datas = new List<ChlLock>();
                                            chl.Locked = true;//BTS-9768 负流锁定通道原因未加汉字
                                            chl.ChlLockReason = Common.Resource.Resource.NegativeCCLock2;
                                            ChlLock chlLock = new ChlLock();
                                            chlLock.DevType = chl.DevType;
                                            chlLock.DevID = chl.DevID;
                                            chlLock.UnitID = chl.UnitID;
                                            chlLock.ChlID = chl.ChlID;
                                            chlLock.Locked = true;
                                            chlLock.LockReason = Common.Resource.Resource.NegativeCCLock2;
                                            datas.Add(chlLock);
                                            // Locks are saved per server IP, here as a one-entry
                                            // list, after the in-memory channel has already been
                                            // marked.
                                            ChlLock.SaveLock(e.SvrIP, datas);
                                            LogFile.LogHit(string.Format(Common.Resource.Resource.NegativeCCLock2 + ";"+Common.Resource.ResourceN.lockChl, chl.DevID, chl.UnitID, chl.ChlID));
                                        }
                                    }

                                    //微动开关触发为假数据时，MES锁通道
                                    if (_miniCellWnd != null
                                        && _miniCellWnd.AutoLinee.StartModee == SystemSet.StartMode.MiniCell
                                        && _miniCellWnd.AutoLineConfig.IsDCVoltValueLockChl
                                        && chl.StepType == StepType.type.Charge
                                        && chl.Volt > -1 && chl.Volt < 1000 && _miniCellWnd.JudgeFixtureClampStatusByChlInfo(chl))
                                    {
                                        // Applies only in MiniCell mode with the option enabled,
                                        // on a charge step with voltage strictly between -1 and
                                        // 1000, and when JudgeFixtureClampStatusByChlInfo accepts
                                        // the channel.
                                        var datas = new List<ChlLock>();
                                        chl.Locked = true;
                                        chl.ChlLockReason =  Common.Resource.Resource.IsDCVoltValueLockChl2;
                                        ChlLock chlLock = new ChlLock();
                                        chlLock.DevType = chl.DevType;
                                        chlLock.DevID = chl.DevID;
                                        chlLock.UnitID = chl.UnitID;
                                        chlLock.ChlID = chl.ChlID;
                                        chlLock.Locked = true;
                                        chlLock.LockReason = Common.Resource.Resource.IsDCVoltValueLockChl2;
                                        datas.Add(chlLock);
                                        ChlLock.SaveLock(e.SvrIP, datas);
                                        LogFile.LogHit(string.Format(Common.Resource.Resource.IsDCVoltValueLockChl2 + ";" + Common.Resource.ResourceN.lockChl, chl.DevID, chl.UnitID, chl.ChlID));
                                    }
                                }

                                //EA300 异常code时，上传报错信息
                                if (_miniCellWnd.AutoLinee.StartModee == SystemSet.StartMode.EA300)
                                {
                                    // The RENRIRA web post needs both the config switch and a
                                    // non-blank N2WebRENRIRANumber on the code's entry. Codes missing
                                    // from DicLogs are never posted.
                                    if (DevLog.GetInstance().DicLogs.ContainsKey(prtCode))
                                    {
                                        var prtCodeInfo = DevLog.GetInstance().DicLogs[prtCode];
                                        if (_miniCellWnd.AutoLinee.Config.IsProtectionCodePostWebRENRIRA
                                            && !string.IsNullOrWhiteSpace(prtCodeInfo.N2WebRENRIRANumber))
                                        {
                                            var fix = LookForFixStatus(chl);
                                            _miniCellWnd.AutoLinee.PostJsWebAlarmParam(fix, prtCodeInfo, chl.ChlID);  
                                        }
                                    }                
                                }

                                //LY3PT
                                if (SystemSet.IsLY3PtProj(_miniCellWnd.AutoLinee.StartModee))
                                {
                                    // The protection code serves both as the DicLogs key and as
                                    // the level for the alarm-light check.
                                    var level = chl.PrtCode;
                                    var fix = this.LookForFixStatus(chl);

                                    //报错指令输出控制
                                    if (DevLog.GetInstance().DicLogs.ContainsKey(level))
                                    {
                                        var prtCodeInfo = DevLog.GetInstance().DicLogs[level];
                                        if (!string.IsNullOrWhiteSpace(prtCodeInfo.LY3PTAbnormalNo))
                                        {
                                            // The NC-code map is cleared and refilled from the
                                            // code's abnormal number on every channel, so entries
                                            // from an earlier channel cannot apply. Key 0 applies
                                            // to all step types and wins: with entries {0:A, 2:B},
                                            // A is sent even on step type 2.
                                            _miniCellWnd.AutoLinee.DicNcCodeStepType.Clear();
                                            _miniCellWnd.AutoLinee.GetNcCodeAndStepType(prtCodeInfo.LY3PTAbnormalNo);
                                            var stepType = (int)chl.StepType;
                                            var ncCode = string.Empty;
                                            if (_miniCellWnd.AutoLinee.DicNcCodeStepType.ContainsKey(0))
                                            {
                                                ncCode = _miniCellWnd.AutoLinee.DicNcCodeStepType[0];
                                                _miniCellWnd.AutoLinee.SendNcCode(fix, chl, ncCode);
                                            }
                                            else
                                            {
                                                if (_miniCellWnd.AutoLinee.DicNcCodeStepType.ContainsKey(stepType))
                                                {
                                                    ncCode = _miniCellWnd.AutoLinee.DicNcCodeStepType[stepType];
                                                    _miniCellWnd.AutoLinee.SendNcCode(fix, chl, ncCode);
                                                }
                                            }
                                        }
                                    }

                                    //报警灯和蜂鸣器输出控制
                                    if (level == 80 || level == 136 || (level >= 270 && level <= 277) || (level >= 290 && level <= 294) || level == 296
                                        || level == 314 || level == 315 || (level >= 322 && level <= 324)
                                        || level == 377 || level == 523 || level == 526 || level == 553)
                                    {
                                        // The fire-alarm call runs through BeginInvoke on a pool
                                        // thread, so it does not hold up this handler. Exceptions
                                        // raised inside it are not caught by the surrounding try.
                                        Action action = () =>
                                        {
                                            _miniCellWnd.AutoLinee.LogDplHit(fix.FixtureID, Leaver.N12_12AutoLineComA, "火警报警-库位号7.2,开始调用该接口");
                                            _miniCellWnd.AutoLinee.FTSFireAlarmByLocationCode(fix, chl);
                                        };
                                        action.BeginInvoke(null, null);               
                                    }
                                }
                            }
                        }
                    }
                }


                //火警联动信号
                if (_miniCellWnd != null
                    && _miniCellWnd.AutoLinee._FactoryFireAlarmTcp != null
                    && fireAlarmChlList.Count >= 1)
                {
                    // The fixture of the first collected channel is used for the whole list. When
                    // no fixture is configured, a tip naming every collected channel is sent
                    // instead.
                    var fix = LookForFixStatus(fireAlarmChlList[0]);
                    if (fix != null)
                    {
                        fix.FireAlarmListPrtChl = fireAlarmChlList;
                        _miniCellWnd.AutoLinee._FactoryFireAlarmTcp.MonitorFireAlarm(fix);
                    }
                    else
                    {
                        var chlStr = string.Join(",", fireAlarmChlList.Select(item => item.ToString()));

                        _miniCellWnd.AutoLinee.SendTip(0, Leaver.IN50Project2, string.Format("设备-单元-通道,未进行通道配置无法下发火警信号：{0}", chlStr));
                    }
                }


            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// Handles a reserved-pause query reply in the older protobuf form. The reserve buffer is
        /// decoded from offset 0 into its step or cycle entries, shown in a cancel dialog, and the
        /// chosen value is cancelled on that single channel. Nothing happens when the message,
        /// client or channel is missing.
        /// </summary>
        private void OnGetReservePause(NetEvent e)
        {
            try
            {
                var msg = e.Msg3 as ProtocGetReserveStop82Resp;
                if (msg == null)
                {
                    return;
                }
                var curClient = e.Client as Client;
                if (curClient == null)
                {
                    return;
                }
                var chl = curClient.LookForChl((DevType.type)e.DevType, e.DevID, e.UnitID, (byte)msg.ChannelID);
                if (chl == null)
                {
                    return;
                }
                var chls = new List<Channel>();
                chls.Add(chl);

                var reservePause = new ReservePause();
                var tempByteArr = msg.ReserveStopBuf.ToByteArray();
                var dataByte = new List<byte>();
                dataByte.AddRange(tempByteArr);
                int pBegin = 0;
                reservePause.Decode(dataByte, ref pBegin);
                var contPart = new ReservePauseSpecity();
                contPart.IsCancel = true;
                contPart.ListValue = reservePause.ListReserveStepOrCycle;
                // ShowDialog is modal, so this handler waits until the user closes the dialog;
                // closing it without OK sends nothing.
                if (contPart.ShowDialog() == DialogResult.OK)
                {
                    ChlViewRightMenu.SendReservePause(curClient, chls, contPart.ReserveValue ,"", ReservePause.Action.Cancel) ;
                }
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// Same flow as the older reserved-pause reply, but the entries come from the PLUS
        /// response. Entries without a step reserve are skipped, so only cycle and step numbers of
        /// step reserves reach the dialog.
        /// </summary>
        private void OnGetReservePausePlus(NetEvent e)
        {
            try
            {
                var msg = e.Msg3 as BTSPLUS.TRespReserveGet;
                if (msg == null)
                {
                    return;
                }
                var curClient = e.Client as Client;
                if (curClient == null)
                {
                    return;
                }
                var chl = curClient.LookForChl((DevType.type)e.DevType, e.DevID, e.UnitID, (byte)msg.ChNo);
                if (chl == null)
                {
                    return;
                }
                var chls = new List<Channel>();
                chls.Add(chl);

                var listValue = new List<ReservePause.ReservePauseStepOrCycle>();
                foreach (var item in msg.OneReserveList)
                { 
                    if(!item.HasStepReserve)
                    {
                        continue;
                    }
                    var tp = new ReservePause.ReservePauseStepOrCycle();
                    tp.CycleID = item.StepReserve.CycleNo;
                    tp.StepID = item.StepReserve.StepNo;
                    listValue.Add(tp);
                }
                var contPart = new ReservePauseSpecity();
                contPart.IsCancel = true;
                contPart.ListValue = listValue;
                if (contPart.ShowDialog() == DialogResult.OK)
                {
                    ChlViewRightMenu.SendReservePause(curClient, chls, contPart.ReserveValue, "", ReservePause.Action.Cancel);
                }
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// Passes a special-continue reply to the list view. Msg2 must be a boxed ulong, and any
        /// failure, including a bad cast, is only logged.
        /// </summary>
        private void OnSpecialContinue(NetEvent e)
        {
            try
            {
                if (_listViewWnd == null)
                {
                    return;
                }
                _listViewWnd.OnSpecialContinue(e.Client as Client, (DevType.type)e.DevType, e.DevID, e.UnitID, (ulong)e.Msg2);
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// Stores a remark reported by a device. This is skipped in every auto-line start mode, and
        /// a blank remark keeps the old one.
        /// </summary>
        private void OnDevInfo(NetEvent e)
        {
            if (SystemSet.IsAutoLineStartMode(_sysConfig.sysSet.StartModee))
            {
                return;
            }
            var dev = LookForDev(e.SvrIP, (DevType.type)e.DevType, e.DevID);//查找设备
            if (dev != null)
            {
                string remark = (string)e.Msg2;
                if (!string.IsNullOrWhiteSpace(remark))
                {
                    dev.Remark = remark;
                    dev.Refresh();

                    // The remark cache is keyed by server IP, device type name and device ID
                    // joined with underscores, and each new remark overwrites the earlier one.
                    var devKey = string.Format("{0}_{1}_{2}", e.SvrIP, (DevType.type)e.DevType, e.DevID);
                    _sysConfig.DicDevRemark[devKey] = remark;
                }
            }
        }
    }
}
