/*
 * Handles network events for the main window: server status, user permission replies, version and
 * serial queries, test start and test-ID replies, disk and heartbeat alarms, protection-code
 * changes and reserve-pause replies. Each handler takes a NetEvent whose Msg1 to Msg4 slots carry
 * the payload and, usually in Msg2 or Msg3, the object that issued the request. The handler routes
 * the result by testing that object's type. Results go to device-tree nodes, the list and panel
 * views, BackupManager and the alarm window, and to the auto-line window's fixture, locking and
 * web reporting calls when that window exists. Shared state includes _dicClient, _alarmWnd with
 * its tip popup, and the two dictionaries that throttle repeated no-DF alarms.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AutoLine;
using BTS.CurrentView;
using BTS.Download;
using CommonCtrl;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Network;
using File = System.IO.File;
using MessageBox = System.Windows.Forms.MessageBox;
using Timer = System.Threading.Timer;

using BTSCS;
using Common;
using Common.Nda;
using Common.Resource;
using BTSPLUS;
using BTS.PipeAPI;
using MesResult = BTS.PipeAPI.ServerManager.MesResult;

namespace BTS
{
    public partial class MainFrame : NotifyIconForm
    {
        //服务器状态
        private void OnSvrStatus(NetEvent e)
        {
            // Finds the server node by the event client's IP; if no node matches, the status is
            // dropped silently. Each field is read through a cast to Client, so an event client of
            // another type would throw InvalidCastException here.
            var nodeSvr = LookForSvr(e.Client.SvrIP);
            if (nodeSvr != null)
            {
                nodeSvr.SvrDisStatus = ((Client)e.Client).SvrDisStatus;
                nodeSvr.SvrMemoryStatus = ((Client)e.Client).SvrMemoryStatus;
                nodeSvr.SvrThreadStatus = ((Client)e.Client).SvrThreadStatus;
                nodeSvr.SvrMysqlStatus = ((Client) e.Client).SvrMysqlStatus;
                nodeSvr.DbRoot = ((Client)e.Client).DbRoot;
                nodeSvr.DbTotalDisk = ((Client)e.Client).DbTotalDisk;
                nodeSvr.DbFreeDisk = ((Client)e.Client).DbFreeDisk;
                nodeSvr.NdcRoot = ((Client)e.Client).NdcRoot;
                nodeSvr.NdcTotalDisk = ((Client)e.Client).NdcTotalDisk;
                nodeSvr.NdcFreeDisk = ((Client)e.Client).NdcFreeDisk;
                // Refresh runs once, after all ten fields are copied, so the node redraws with one
                // consistent snapshot.
                nodeSvr.Refresh();
            }
        }

        //获取权限
        private void OnGetPopeDom(NetEvent e)
        {
            // Msg4 carries the password check result as a boxed value; the three failure states
            // end the handler before any requester is served.
            byte result = (byte)e.Msg4;
            if (result == (byte)(UserManager.UsePassWordState.IncorrectPassWord))
            {
                // When MainFrame itself asked, a wrong password or an unknown user ends quietly
                // with no message box, while the no-permission case below still shows one.
                if (e.Msg3 is MainFrame)
                {
                    return;
                }
                MessageBox.Show(Resource.pwdErr, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (result == (byte)(UserManager.UsePassWordState.UndefinedPopedom))
            {
                //用户没有任何权限
                MessageBox.Show(Resource.noPopedom, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (result == (byte)(UserManager.UsePassWordState.UnconfigeUser))
            {
                if (e.Msg3 is MainFrame)
                {
                    return;
                }
                MessageBox.Show(Resource.userNameErr, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // From here the reply goes to whoever asked, identified by the type of Msg3: the user
            // manager window, a login dialog, or MainFrame.
            if (e.Msg3 is UserManagerWnd)
            {
                //用户管理界面请求权限（登录用户管理界面）
                ((UserManagerWnd)e.Msg3).OnGetPopedom(e.Msg1, e.Msg2);
            }
            else if (e.Msg3 is UserLogin)
            {
                //客户端登录请求
                //用户组信息获取成功
                var userGroupInfoListInfo = e.Msg1 as List<PacketGetPopedomResp.UGroupInfo>;
                var userInfoListInfo = e.Msg2 as List<PacketGetPopedomResp.UserInfo>;
                var userLogin = (UserLogin)e.Msg3;

                // Only a plain login stores the user on the client. Only the first group entry and
                // the first user entry are used, and the group's Popedom is passed through
                // BackwardSolutionlPepodomCode before it is stored.
                if (userLogin.LoginType == UserLogin.type.Login)   //连接普通用户
                {
                    if (userGroupInfoListInfo != null && userInfoListInfo != null)
                    {
                        if (userGroupInfoListInfo.Count > 0 && userInfoListInfo.Count > 0)
                        {
							userGroupInfoListInfo[0].Popedom = UserLogin.BackwardSolutionlPepodomCode(userGroupInfoListInfo[0].Popedom);
														
                            userLogin.Client.SetUserLoginSuccess(userGroupInfoListInfo[0], userInfoListInfo[0]);
                        }
                    }
                    // The backup window's enable state is recomputed after the store above, so
                    // Allow sees the permissions of the user who just logged in.
                    if (_backupWnd != null)
                    {
                        _backupWnd.EnableBackup = Allow(UserManager.type.Backup);
                    }
                }
                //判断是否允许该用户登录
                if (userLogin.PopedomTypeList.Contains(UserManager.type.Admin))
                {
                    //登录修改用户/用户组时需要Admin权限都为1
                    if (userGroupInfoListInfo != null && userInfoListInfo != null)
                    {
                        // If either list is null or empty, neither OnLoginSuccess nor
                        // OnLoginFailed is called in this branch, so the dialog gets no answer.
                        if (userGroupInfoListInfo.Count > 0 && userInfoListInfo.Count > 0)
                        {
                            if (userGroupInfoListInfo[0].IsAdmin)
                            {
                                userLogin.OnLoginSuccess();

                                //读取登录用户权限成功后。改变状态栏显示
                                RefreshStatusBar();
                            }
                            else
                            {
                                MessageBox.Show(Resource.noPopedom, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                userLogin.OnLoginFailed();
                            }
                        }
                    }
                }
                else if (userLogin.PopedomTypeList.Count != 0)
                {
                    //业务功能权限
                    if (userGroupInfoListInfo != null && userInfoListInfo != null)
                    {
                       
                        if (userGroupInfoListInfo.Count > 0 && userInfoListInfo.Count > 0)
                        {
                            // Every requested type must pass UserManager.Allow for the first
                            // group. The loop stops at the first refusal, so with types X and Y
                            // where X fails, Y is never checked.
                            bool ok = true;
                            foreach (var tp in userLogin.PopedomTypeList)
                            {
                                if (!UserManager.Allow(userGroupInfoListInfo[0].IsAdmin, userGroupInfoListInfo[0].Popedom, tp, true))
                                {
                                    ok = false;
                                    break;
                                }
                            }
                            if (ok)
                            {
                                userLogin.OnLoginSuccess();

                                //读取登录用户权限成功后。改变状态栏显示
                                RefreshStatusBar();
                            }
                            else
                            {
                                MessageBox.Show(Resource.noPopedom, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                userLogin.OnLoginFailed();
                            }
                        }
                    }
                }
                else
                {
                    // An empty requested list needs no permission check and succeeds at once, even
                    // when the payload lists are null.
                    userLogin.OnLoginSuccess();

                    //读取登录用户权限成功后。改变状态栏显示
                    RefreshStatusBar();
                }
            }
            else if (e.Msg3 is MainFrame)
            {
                // A reply from a server that is no longer in _dicClient is ignored.
                if (!_dicClient.ContainsKey(e.SvrIP))
                {
                    return;
                }

                var userGroupInfoListInfo = e.Msg1 as List<PacketGetPopedomResp.UGroupInfo>;
                var userInfoListInfo = e.Msg2 as List<PacketGetPopedomResp.UserInfo>;

                // A temporary login dialog is built for that server's stored user only to apply
                // the login result; the using block disposes it without ever showing it.
                using (UserLogin wnd = new UserLogin(_dicClient[e.SvrIP], StrChg.ByteToStr(_dicClient[e.SvrIP].UserInfo.User, true), UserLogin.type.Login, _sysConfig))
                {
                    if (userGroupInfoListInfo != null && userInfoListInfo != null)
                    {
                        if (userGroupInfoListInfo.Count > 0 && userInfoListInfo.Count > 0)
                        {
                            userGroupInfoListInfo[0].Popedom = UserLogin.BackwardSolutionlPepodomCode(userGroupInfoListInfo[0].Popedom);
                            wnd.Client.SetUserLoginSuccess(userGroupInfoListInfo[0], userInfoListInfo[0]);
                            wnd.OnLoginSuccess();

                            //读取登录用户权限成功后。改变状态栏显示
                            RefreshStatusBar();
                        }
                    }
                }
            }
        }

        //修改密码返回
        private void OnSetPopedom(NetEvent e)
        {
            // Msg1 holds the result code as a boxed byte and Msg2 holds the command that was sent;
            // the command's ParentWnd decides how the result is reported.
            byte ok = (byte)e.Msg1;
            CmdSetPopedom cmd = e.Msg2 as CmdSetPopedom;
            if (cmd == null)
            {
                return;
            }

            // The user manager window only gets a success or failure message box; nothing else
            // changes there.
            if (cmd.ParentWnd is UserManagerWnd)
            {
                if (ok == (byte)(Packet.TError.OK))
                {
                    MessageBox.Show(Resource.submitSuccess);
                }
                else
                {
                    MessageBox.Show(Resource.submitFailed);
                }
            }
            else if (cmd.ParentWnd is PwdChange)
            {
                // On success the password dialog is closed; on failure it stays open and a message
                // is shown.
                if (ok == (byte)(Packet.TError.OK))
                {
                    ((PwdChange)cmd.ParentWnd).Close();
                }
                else
                {
                    MessageBox.Show(Resource.changePwdFailed);
                }
            }
        }
        //获取通道版本
        private void OnGetVersionInfo(NetEvent e)
        {
            // Three consumers are served in order: a step head gets a full version set, a version
            // view gets the raw info, and otherwise a device-tree node gets its device version.
            if (e.Msg2 is Steps.StepHead)
            {
                Steps.StepHead head = (Steps.StepHead) e.Msg2;
                Client client = (Client) e.Client;
                // The server version is shown as a fixed prefix followed by the client's version
                // string.
                string svrVer = "BTSServer(R3)-" + client.SvrVerStr;
                string devVer = string.Empty;
                string xwjVer = string.Empty;
                string auxXwjVer = string.Empty;

                // The device and channel lookups can fail; each version string then stays empty
                // and the reply still goes out.
                Device node = client.LookForDev((DevType.type) e.DevType, e.DevID);
                if (node != null)
                {
                    devVer = node.ZwjVer;
                    // Msg3 holds the channel number used for the channel lookup.
                    Channel chl = client.LookForChl((DevType.type)e.DevType, (int)e.DevID, (int)e.UnitID, (int)e.Msg3);
                    if (chl != null)
                    {
                        // DicXwjInfo is keyed one above the channel's XwjID, so a channel with
                        // XwjID 0 reads the entry under key 1.
                        if (node.DicXwjInfo.ContainsKey(chl.XwjID + 1))
                        {
                            xwjVer = node.DicXwjInfo[chl.XwjID + 1].Ver;
                        }
                        // Only the first auxiliary channel's unit is used for the auxiliary
                        // version.
                        if (chl.ListAuxChl.Count > 0)
                        {
                            int xwjId = chl.ListAuxChl[0].XwjID;
                            if (node.DicXwjInfo.ContainsKey(xwjId + 1))
                            {
                                auxXwjVer = node.DicXwjInfo[xwjId + 1].Ver;
                            }
                        }
                    }
                }
                head.OnGetVersionInfo((NdaDefine.NdaVersionInfo)e.Msg1, svrVer, devVer, xwjVer, auxXwjVer);
            }
            else if (e.Msg2 is DevTree.ViewVersion)
            {
                ((DevTree.ViewVersion)e.Msg2).OnGetVersion(e.DevType, e.DevID, e.UnitID, (int)e.Msg3, (NdaDefine.NdaVersionInfo)e.Msg1);
            }
            else if (e.DevType < 27 && (e.Msg4 is uint && (uint)e.Msg4 == 0))
            {
                //设备版本
                NodeEx node = LookForDev(e.SvrIP, (DevType.type)e.DevType, e.DevID);
                // Reached only for device types below 27 with a uint zero in Msg4; any other
                // combination leaves the event unhandled. The shown version comes from the info's
                // btZwjVer bytes.
                NdaDefine.NdaVersionInfo info = (NdaDefine.NdaVersionInfo)e.Msg1;
                if (node != null)
                {
                    node.DevVer = StrChg.ByteToStr(info.btZwjVer, true);
                    node.Refresh();
                }
            }
        }
        //获取设备Sn
        private void OnGetZwjSnEx(NetEvent e)
        {
            // A step head takes the serial structure directly. Otherwise Msg3 must be a uint
            // result code, and only 0 updates the tree node.
            if (e.Msg2 is Steps.StepHead)
            {
                ((Steps.StepHead)e.Msg2).OnGetZwjSn((NdaDefine.NdaZwjSn)e.Msg1);
            }
            else if (e.Msg3 is uint)
            {
                NdaDefine.NdaZwjSn sn = (NdaDefine.NdaZwjSn)e.Msg1;
                uint result = (uint)e.Msg3;
                NodeEx node = LookForDev(e.SvrIP, (DevType.type)e.DevType, e.DevID);
                if (result == 0 && node != null)
                {
                    // The GUID bytes are turned into text by BufToStr16 and shown on the node.
                    node.DevGuid = (StrChg.BufToStr16(sn.btGuid, false));
                    node.Refresh();
                }
            }
        }
        /// <summary>
        /// Only step-head requests are served; the list of unit serials in Msg1 is passed on
        /// unchanged, and a reply for any other requester is dropped.
        /// </summary>
        private void OnGetXwjSn(NetEvent e)
        {
            if (e.Msg2 is Steps.StepHead)
            {
                ((Steps.StepHead)e.Msg2).OnGetXwjSn((List<NdaDefine.NdaXwjSn>)e.Msg1);
            }
        }

        private void OnGetZwjIP(NetEvent e)
        {
            // The viewing window gets the raw uint address, while the tree node instead gets the
            // string form from GetIpFromUint32. Msg1 must hold a boxed uint in both paths.
            if (e.Msg2 is DevTree.ViewZwjXwj)
            {
                var ipUint = (uint)e.Msg1;
                ((DevTree.ViewZwjXwj)e.Msg2).SetIP(ipUint);
                // Returning here keeps a request from the viewing window from also updating the
                // tree node.
                return;
            }
            NodeEx node = LookForDev(e.SvrIP, (DevType.type)e.DevType, e.DevID);
            if (node != null)
            {
                node.DevIP = StrChg.GetIpFromUint32((uint)e.Msg1);
                node.Refresh();
            }
        }

        private void OnGetZwjSn(NetEvent e)
        {
            if (e.Msg2 is DevTree.ViewZwjXwj)
            {
                // Replies for other requesters, and payloads that are not byte arrays, are
                // ignored.
                var sn = e.Msg1 as byte[];
                if (sn != null)
                {
                    ((DevTree.ViewZwjXwj)e.Msg2).SetSn(sn);
                }
            }
        }

        private void OnGetZwjVer(NetEvent e)
        {
            if (e.Msg2 is DevTree.ViewZwjXwj)
            {
                var ver = e.Msg1 as byte[];
                if (ver != null)
                {
                    ((DevTree.ViewZwjXwj)e.Msg2).SetVer(ver);
                }
            }
        }

        private void OnGetXwjVer(NetEvent e)
        {
            if (e.Msg2 is DevTree.ViewZwjXwj)
            {
                var ver = e.Msg1 as byte[];
                // Msg3 must hold a boxed byte, because unboxing any other type throws
                // InvalidCastException. The id tells the view which unit the version belongs to.
                var id = (byte)e.Msg3;
                if (ver != null)
                {
                    ((DevTree.ViewZwjXwj)e.Msg2).SetXwjVer(id, ver);
                }
            }
        }

        //开始试验成功
        private void OnStartTestSuccess(NetEvent e)
        {
            // Msg2 is the list of started channels and Msg3 is the started step. If either is
            // missing, nothing is updated and no requester is notified.
            var chlList = e.Msg2 as List<Channel>;
            var test = e.Msg3 as Step;
            if (chlList == null || test == null)
            {
                return;
            }

            //设置通道列表为启动状态
            if (_listViewWnd != null)
            {
                _listViewWnd.OnStartTest(this._currentClient, chlList, test);
            }

            //试验ID
            uint testId = 0;
            // The test ID comes from Msg1 only for device types 27 and up. Below that it stays 0,
            // and the backup tasks are created with 0.
            if (e.DevType >= 27)
            {
                testId = (uint)e.Msg1;
            }

            //添加到备份
            if (test.BackupParam != null)
            {
                // One backup task is added per started channel, all sharing the step's
                // BackupParam. The set is saved once after the loop, not once per task.
                foreach (var chl in chlList)
                {
                    BackupManager.AddTask(test.BackupParam, chl, testId);
                }
                BackupManager.SaveBackupSet("");
            }

            //管道返回结果
            if (e.Msg4 is PipeApiManager.PipeStremManager)
            {
                ((PipeApiManager.PipeStremManager)e.Msg4).OnActionResult(e.Msg2, true);
            }
            // Msg4 names the external requester. Pipe, WCF and MES callers are each told of
            // success along with the channel list from Msg2, and other types get no callback.
            if (e.Msg4 is WCFApiManager.WCFStremManager)
            {
                ((WCFApiManager.WCFStremManager)e.Msg4).OnActionResult(e.Msg2, true);
            }
            if (e.Msg4 is MesResult)
            {
                ((MesResult)e.Msg4).OnActionResult(e.Msg2, true);
            }
        }

        //获取testID
        private void OnStartTestID(NetEvent e)
        {
            try
            {
                // The test IDs go to the list view, when it exists, and to both panels, each of
                // which takes the raw Msg1.
                if (_listViewWnd != null)
                {
                    _listViewWnd.OnStartTestID(e.SvrIP, e.DevType, e.DevID, e.UnitID, e.Msg1);
                }
                this.panelViewMiddle.OnStartTestID(e.SvrIP, e.DevType, e.DevID, e.UnitID, e.Msg1);
                this.panelViewSmall.OnStartTestID(e.SvrIP, e.DevType, e.DevID, e.UnitID, e.Msg1);

                // Only a list of per-channel test IDs updates the backups. Each entry sets the
                // test ID of that channel on the event's device and unit.
                if (e.Msg1 is List<PacketSendTestIDResp.ChlTestID>)
                {
                    var list = (List<PacketSendTestIDResp.ChlTestID>)e.Msg1;
                    foreach (var info in list)
                    {
                        BackupManager.SetTestID(e.SvrIP, (DevType.type)e.DevType, e.DevID, e.UnitID, info.ChlID, info.TestID);
                        // In GH_3PT start mode, each channel's test ID is also written to the MES
                        // binding history.
                        if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.GH_3PT)
                        {
                            Steps.ViewMESBindWnd.WriteHistoryBindInfo(e.SvrIP, (DevType.type)e.DevType, (int)e.DevID, (int)e.UnitID, (int)info.ChlID, info.TestID);
                        }
                    }

                    // The save runs once, after the loop. If an entry throws, the earlier
                    // SetTestID calls stay applied, this save is skipped, and the exception is
                    // only logged.
                    BackupManager.SaveBackupSet("");
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("OnStartTestID:" + ex);
            }
        }

        //磁盘空间不足报警
        private void OnDiskAlarm(NetEvent e)
        {
            try
            {
                // InitAlarmWnd must run before _alarmWnd is used. The alarm is a Tip-level entry
                // whose text carries only the server IP.
                InitAlarmWnd();
                var des = string.Format(Resource1.diskAlarm, e.Client.SvrIP);
                _alarmWnd.AddTip(null, 0, string.Empty, des, AlarmWnd.Lever.Tip);
                var tipRegion = barStatusCurrent.Items[btnTip.Name].DisplayRectangle;

                // Besides the alarm entry, a separate Tip popup shows the same text, with its
                // Timer set to 86400000.
                var dd = new Tip()
                {
                    TipMsg = des,
                    Timer = 86400000,
                };
                dd.Show();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        //响应DF超时检测
        private void OnClientHeartBeatResp(NetEvent e)
        {
            // Msg1 must be a heartbeat response. A reply with no devices and no channels missing
            // DF returns before the alarm window is created.
            var heart = e.Msg1 as TRespClientHeart;
            if (heart == null)
            {
                return;
            }
            if (heart.NoDfDevsCount <= 0 && heart.NoDfChlsCount <= 0)
            {
                return;
            }

            InitAlarmWnd();
            var show = false;
            //设备超时未通讯
            foreach (var devInfo in heart.NoDfDevsList)
            {
                // This is the Unix epoch converted to local time, so adding the reported seconds
                // gives the last DF time as local time rather than UTC.
                var beginTime = new DateTime(1970, 1, 1).ToLocalTime();   //C-6985- C#处理UTC时间戳相差8小时问题
                // A LastDfTime of 0 means no time was reported, and this alarm is added on every
                // heartbeat with no throttling.
                if (devInfo.LastDfTime == 0)
                {
                    var des = string.Format(ResourceN.devNoDf, e.SvrIP, (DevType.type)devInfo.DevType, devInfo.DevID);
                    _alarmWnd.AddTip(null, 0, e.SvrIP, des, AlarmWnd.Lever.Error);
                    show = true;
                }
                else
                {
                    // The throttle key is the server IP, the numeric device type and the device
                    // ID. An alarm logged at 10:00 is skipped at 10:20 and raised again at 10:31.
                    var key = string.Format("{0}-{1}-{2}", e.SvrIP, devInfo.DevType, devInfo.DevID);
                    if (_dicLastNoDfDev.ContainsKey(key))
                    {
                        //30分钟记录一次
                        var span = DateTime.Now - _dicLastNoDfDev[key];
                        if (span.TotalMinutes < 30)
                        {
                            continue;
                        }
                    }

                    var lastDf = beginTime.AddSeconds(devInfo.LastDfTime);
                    var strFormat = ResourceN.devNoDfMin;
                    // Minutes since the last DF are truncated by the int cast, so 95.7 minutes
                    // shows as 95.
                    var param=new object[]{e.SvrIP,(DevType.type)devInfo.DevType,devInfo.DevID,(int)(DateTime.Now - lastDf).TotalMinutes};
                    var des2 = string.Format(strFormat, param);
                    _alarmWnd.AddTip(null, 0, e.SvrIP, des2, AlarmWnd.Lever.Error);
                    show = true;
                    // The time is recorded only after an alarm is actually added, so skipped
                    // heartbeats do not push the 30-minute window forward.
                    _dicLastNoDfDev[key] = DateTime.Now;
                }
            }

            //通道超时未通讯
            foreach (var chlInfo in heart.NoDfChlsList)
            {
                var beginTime = new DateTime(1970, 1, 1).ToLocalTime();
                // A bare ChlBase is built from the reported IDs so that its ToString text can
                // label the alarm and key the throttle dictionary.
                var chl = new ChlBase();
                chl.DevType = (DevType.type)chlInfo.DevType;
                chl.DevID = (ushort)chlInfo.DevID;
                chl.UnitID = (byte)chlInfo.UnitID;
                chl.ChlID = (int)chlInfo.ChlID;
                if (chlInfo.LastDfTime == 0)
                {
                    var des = string.Format(ResourceN.chlNoDf, e.SvrIP, chl.ToString());
                    _alarmWnd.AddTip(chl, 0, e.SvrIP, des, AlarmWnd.Lever.Error);
                    show = true;
                }
                else
                {
                    // Channel keys use the server IP plus the channel's ToString text and are kept
                    // apart from device keys in _dicLastNoDfChl.
                    var key = string.Format("{0}-{1}", e.SvrIP, chl.ToString());
                    if (_dicLastNoDfChl.ContainsKey(key))
                    {
                        //30分钟记录一次
                        var span = DateTime.Now - _dicLastNoDfChl[key];
                        if (span.TotalMinutes < 30)
                        {
                            continue;
                        }
                    }

                    var lastDf = beginTime.AddSeconds(chlInfo.LastDfTime);
                    var des2 = string.Format(ResourceN.chlNoDfMin, e.SvrIP, chl.ToString(), (int)(DateTime.Now - lastDf).TotalMinutes);
                    _alarmWnd.AddTip(chl, 0, e.SvrIP, des2, AlarmWnd.Lever.Error);
                    show = true;
                    _dicLastNoDfChl[key] = DateTime.Now;
                }
            }

            // The tip popup opens at most once per heartbeat, and only if at least one alarm was
            // added above.
            if (show)
            {
                var tipRegion = barStatusCurrent.Items[btnTip.Name].DisplayRectangle;
                _regionHostTip.Show(barStatusCurrent, tipRegion);
            }
        }

        //PRT保护码发生变化
        private void OnPrtChanged(NetEvent e)
        {
            try
            {
                // Msg1 is the list of channels whose protection code changed. Without it, or if
                // the alarm window cannot be created, nothing is done.
                var chlList = e.Msg1 as List<Channel>;
                if (chlList == null)
                {
                    return;
                }
                InitAlarmWnd();
                if (this._alarmWnd == null)
                {
                    return;
                }
                //记录所有发生过保护的通道，用于推送报警状态
                List<Channel> listHappenPrtChl = new List<Channel>();

                foreach (var chl in chlList)
                {
                    // Only channels in TestBtnStart or SamePoint work mode with a nonzero PrtCode
                    // raise alarms. All other channels are skipped before any locking or
                    // reporting.
                    if (chl.WorkTypee != WorkType.type.TestBtnStart && chl.WorkTypee != WorkType.type.SamePoint)
                    {
                        continue;
                    }
                    if (chl.PrtCode == 0)
                    {
                        continue;
                    }

                    string warn = string.Empty;
                    // The channel is collected here for the factory fire-alarm step after the
                    // loop.
                    listHappenPrtChl.Add(chl);
                    uint prt = chl.PrtCode;
                    // Device types from BTSExpO upward use DicLogsPlus, formatted with PrtValue.
                    // Lower types use DicLogs, formatted with capacity, energy, voltage and scaled
                    // current.
                    if (chl.DevType >= DevType.type.BTSExpO)  //BTSExpress和BTSRelay
                    {
                        if (DevLog.GetInstance().DicLogsPlus.ContainsKey(prt))
                        {
                            warn = DevLog.GetInstance().DicLogsPlus[prt].Text(prt, _sysConfig.Language, chl.PrtValue);
                        }
                        else
                        {
                            // An unknown code prints in decimal here but in hex below, so code 31
                            // shows as 31 in this branch and as 0x1F in the other.
                            warn = string.Format("{0}：{1}", Resource.undefineLog, prt);
                        }
                    }
                    else if (DevLog.GetInstance().DicLogs.ContainsKey(prt))
                    {
                        // Current is divided by GetCurrScale, for the step's current range and
                        // device type, before it is formatted into the message.
                        warn = DevLog.GetInstance().DicLogs[prt].Text(prt, _sysConfig.Language, chl.CEng, chl.DEng, chl.Volt, chl.Curr / Unit.GetCurrScale(chl.CurrStepRange, chl.DevType), true);
                    }
                    else
                    {
                        warn = string.Format("{0}：0x{1:X}", Resource.undefineLog, prt);
                    }

                    // The alarm stores a copy of the channel's base fields together with its live
                    // test ID.
                    _alarmWnd.AddTip(chl.CloneChlBase(), chl.RtTestID, chl.SvrIP, warn, AlarmWnd.Lever.Tip);
                    // With TipWhenPrt on, the window takes focus and the tip popup is shown again
                    // for each alarmed channel in the list.
                    if (this._sysConfig.sysSet.TipWhenPrt)
                    {
                        this.Focus();
                        var tipRegion = this.barStatusCurrent.Items[this.btnTip.Name].DisplayRectangle;
                        _regionHostTip.Show(this.barStatusCurrent, tipRegion);
                    }

                    // Everything below needs the auto-line window; without it, only the alarm
                    // entry is made.
                    if (_miniCellWnd != null)
                    {
                        #region AutoLine新增操作
                        // The locking rules apply only to channels that were unlocked when the
                        // loop reached them. Each lock is set on the channel, saved through
                        // ChlLock.SaveLock for the event's server, and logged.
                        if (!chl.Locked)
                        {
                            //负压直流充电锁通道功能
                            if (_miniCellWnd.AutoLineConfig.NegativeCCLock)
                            {
                                // The channel is locked when the current's sign disagrees with the
                                // step: a DCC step with negative current, or a DCD step with
                                // positive current.
                                if ((chl.StepType == Common.StepType.type.DCC && chl.Curr < 0) || (chl.StepType == Common.StepType.type.DCD && chl.Curr > 0))
                                {
                                    List<ChlLock> chlListLockReason_LJ = new List<ChlLock>();
                                    chl.Locked = true;
                                    chl.ChlLockReason = Resource.NegativeCCLock2;
                                    ChlLock chlLock_LJ = new ChlLock();
                                    chlLock_LJ.DevType = chl.DevType;
                                    chlLock_LJ.DevID = chl.DevID;
                                    chlLock_LJ.UnitID = chl.UnitID;
                                    chlLock_LJ.ChlID = chl.ChlID;
                                    chlLock_LJ.Locked = true;
                                    chlLock_LJ.LockReason = Resource.NegativeCCLock2;
                                    chlListLockReason_LJ.Add(chlLock_LJ);
                                    ChlLock.SaveLock(e.SvrIP, chlListLockReason_LJ);
                                    //记录操作日志
                                    LogFile.LogHit(string.Format(Resource.NegativeCCLock2 + ";" + ResourceN.lockChl, chl.DevID, chl.UnitID, chl.ChlID));
                                }
                            }

                            //工艺要求电压脱落锁通道勾选
                            if (_miniCellWnd!=null && _miniCellWnd.AutoLinee.StartModee == SystemSet.StartMode.QhNormalHXBTS
                                && _miniCellWnd.AutoLineConfig.IsDCVoltValueLockChl && chl.StepType == Common.StepType.type.DCD && (chl.Volt> -1 && chl.Volt <1000) 
                                && _miniCellWnd.JudgeFixtureClampStatusByChlInfo(chl))
                            {
                                // Reached in QhNormalHXBTS mode when the lock option is on, the
                                // step is DCD, the voltage is strictly between -1 and 1000, and
                                // the fixture clamp check passes. Both lock rules are tested in
                                // the same pass, so one channel can be locked and saved by each.
                                List<ChlLock> chlListLockReason_LJ = new List<ChlLock>();
                                chl.Locked = true;
                                chl.ChlLockReason = Resource.IsDCVoltValueLockChl2;
                                ChlLock chlLock_LJ = new ChlLock();
                                chlLock_LJ.DevType = chl.DevType;
                                chlLock_LJ.DevID = chl.DevID;
                                chlLock_LJ.UnitID = chl.UnitID;
                                chlLock_LJ.ChlID = chl.ChlID;
                                chlLock_LJ.Locked = true;
                                chlLock_LJ.LockReason = Resource.IsDCVoltValueLockChl2;
                                chlListLockReason_LJ.Add(chlLock_LJ);
                                ChlLock.SaveLock(e.SvrIP, chlListLockReason_LJ);
                                //记录操作日志
                                LogFile.LogHit(string.Format(Resource.IsDCVoltValueLockChl2 + ";" + ResourceN.lockChl, chl.DevID, chl.UnitID, chl.ChlID));
                            }
                        }
                        #endregion

                        //保护码推送到Web
                        if (_miniCellWnd.AutoLinee.StartModee == SystemSet.StartMode.RENRIRA_3PT)
                        {
                            // For RENRIRA_3PT only codes found in DicLogs are posted; codes known only
                            // to DicLogsPlus are never sent to the web.
                            if (DevLog.GetInstance().DicLogs.ContainsKey(prt))
                            {
                                DevLogItem logItem = DevLog.GetInstance().DicLogs[prt];
                                // Nothing is posted unless the config flag is on and the log item
                                // has a non-blank N2WebRENRIRANumber.
                                if (_miniCellWnd.AutoLinee.Config.IsProtectionCodePostWebRENRIRA && !string.IsNullOrWhiteSpace(logItem.N2WebRENRIRANumber))
                                {
                                    // The channel's fixture status is looked up and passed with
                                    // the log item and the channel ID to the web alarm post.
                                    FixtureStatus fixStatus = LookForFixStatus(chl);
                                    _miniCellWnd.AutoLinee.PostJsWebAlarmParam(fixStatus, logItem, chl.ChlID);
                                }
                            }
                        }

                        //上报NC代码及火警
                        if (SystemSet.IsLY3PtProj(_miniCellWnd.AutoLinee.StartModee))
                        {
                            // The fixture status is looked up once and used for both the NC code
                            // and the fire alarm.
                            FixtureStatus fix = LookForFixStatus(chl);
                            if (DevLog.GetInstance().DicLogs.ContainsKey(prt))
                            {
                                DevLogItem logItem = DevLog.GetInstance().DicLogs[prt];
                                if (!string.IsNullOrWhiteSpace(logItem.LY3PTAbnormalNo))
                                {
                                    // DicNcCodeStepType is cleared before GetNcCodeAndStepType
                                    // refills it, so entries from an earlier channel cannot carry
                                    // over.
                                    _miniCellWnd.AutoLinee.DicNcCodeStepType.Clear();
                                    _miniCellWnd.AutoLinee.GetNcCodeAndStepType(logItem.LY3PTAbnormalNo);
                                    int stepType = (int)chl.StepType;
                                    string ncCode = string.Empty;
                                    // An entry under key 0 applies to any step type and wins over
                                    // an entry for the channel's own step type. At most one NC
                                    // code is sent per channel.
                                    if (_miniCellWnd.AutoLinee.DicNcCodeStepType.ContainsKey(0))
                                    {
                                        ncCode = _miniCellWnd.AutoLinee.DicNcCodeStepType[0];
                                        _miniCellWnd.AutoLinee.SendNcCode(fix, chl, ncCode);
                                    }
                                    else if (_miniCellWnd.AutoLinee.DicNcCodeStepType.ContainsKey(stepType))
                                    {
                                        ncCode = _miniCellWnd.AutoLinee.DicNcCodeStepType[stepType];
                                        _miniCellWnd.AutoLinee.SendNcCode(fix, chl, ncCode);
                                    }
                                }
                            }

                            // The listed protection codes trigger the fire alarm whether or not
                            // the code is found in DicLogs.
                            switch (prt)
                            {
                                case 80:
                                case 136:
                                case 270:
                                case 271:
                                case 272:
                                case 273:
                                case 274:
                                case 275:
                                case 276:
                                case 277:
                                case 290:
                                case 291:
                                case 292:
                                case 293:
                                case 294:
                                case 296:
                                case 314:
                                case 315:
                                case 322:
                                case 323:
                                case 324:
                                case 377:
                                case 523:
                                case 526:
                                case 553:
                                    // The fire-alarm call runs through the delegate's BeginInvoke,
                                    // so the loop does not wait for it, and its exceptions are not
                                    // caught by this handler's catch block.
                                    new Action(() =>
                                    {
                                        _miniCellWnd.AutoLinee.LogDplHit(fix.FixtureID, Common.Log.Leaver.Info, "火警报警-库位号7.2,开始调用该接口");
                                        _miniCellWnd.AutoLinee.FTSFireAlarmByLocationCode(fix, chl);
                                    }).BeginInvoke(null, null);
                                    break;
                            }
                        }
                    }
                }

                // After the loop, a factory fire-alarm link gets one call that covers every
                // channel that raised an alarm, keyed to the first channel's fixture.
                if (_miniCellWnd != null && _miniCellWnd.AutoLinee._FactoryFireAlarmTcp != null && listHappenPrtChl.Count >= 1)
                {
                    var firstChl = listHappenPrtChl[0];
                    FixtureStatus fixtureStatus = LookForFixStatus(firstChl);
                    if (fixtureStatus != null)
                    {
                        // The whole list is attached to that fixture before MonitorFireAlarm runs,
                        // including channels that sit on other fixtures.
                        fixtureStatus.FireAlarmListPrtChl = listHappenPrtChl;
                        _miniCellWnd.AutoLinee._FactoryFireAlarmTcp.MonitorFireAlarm(fixtureStatus);
                    }
                    else
                    {
                        // When there is no fixture configuration, the channels are listed by their
                        // ToString text in a warning instead.
                        string alarmchlStr = string.Join(",", listHappenPrtChl.Select(item => item.ToString()));
                        _miniCellWnd.AutoLinee.SendTip(0, Common.Log.Leaver.Warn, string.Format("设备-单元-通道,未进行通道配置无法下发火警信号：{0}", alarmchlStr));
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception in the loop stops processing of the rest of the list and is only
                // logged.
                LogFile.LogErr(ex.ToString());
            }
        }

        //响应保留暂停成功
        private void OnGetReservePause(NetEvent e)
        {
            try
            {
                // Msg3 must be the reserve-stop response and the event client must be a Client;
                // otherwise the event is ignored.
                var resp = e.Msg3 as ProtocGetReserveStop82Resp;
                if (resp == null)
                {
                    return;
                }

                var client = e.Client as Client;
                if (client == null)
                {
                    return;
                }

                // The channel ID is cast through byte, which keeps only the low eight bits, so a
                // value of 260 looks up channel 4.
                var chl = client.LookForChl((DevType.type)e.DevType, (int)e.DevID,
                    (int)e.UnitID, (int)(byte)resp.ChannelID);
                if (chl == null)
                {
                    return;
                }

                var listChl = new List<Channel>();
                listChl.Add(chl);
                var reserve = new ReservePause();
                // The raw buffer is copied into a byte list and decoded from position 0 into the
                // current reserve settings.
                var buf = resp.ReserveStopBuf.ToByteArray();
                var listTemp = new List<byte>();
                listTemp.AddRange(buf);
                var pos = 0;
                reserve.Decode(listTemp, ref pos);

                // The dialog opens with cancel enabled and is prefilled with the decoded step or
                // cycle list. A new reserve pause is sent for this one channel only when the user
                // clicks OK.
                var dlg = new BTS.RigthMenuView.ReservePauseSpecity();
                dlg.IsCancel = true;
                dlg.ListValue = reserve.ListReserveStepOrCycle;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The request is sent with Action.Query and an empty text argument, using the
                    // value chosen in the dialog.
                    ChlViewRightMenu.SendReservePause(client, listChl, dlg.ReserveValue, string.Empty, Common.ReservePause.Action.Query);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
    }
}
