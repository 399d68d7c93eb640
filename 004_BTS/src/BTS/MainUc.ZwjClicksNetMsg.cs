/*
 * Handles the device-node commands of the main control and routes network events to the user
 * interface. Each click handler works on the selected tree node `_currNode` and the session client
 * `_currentClient`, and returns at once unless that node is an online device. Outside debug mode,
 * each handler other than the version dialog first asks for the password again and checks a right.
 * It then opens a dialog, sends a request, or starts a helper program. `OnNetMsg` filters incoming
 * `NetEvent` types, moves them onto the UI thread with `BeginInvoke`, and hands each type to its
 * handler. Failed responses go to `ShowRespFailed`, which shows a tip and reports `false` back to
 * any result object carried in `Msg4`.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Net.Mail;
using Bramedor.BTS.Service;
using System.Net.Mime;
using System.Net.Sockets;
using Sgr;
using Common;
using BTSDALib;
using MySql.Data.MySqlClient;
using Network;
using BTS.PipeAPI.PipeApiManager;
using BTS.DevTree;
using BTS.PipeAPI.ServerManager;
using BTS.ChlMap;
using Upgrade;
using BTS.ChlView;
using System.Net.NetworkInformation;
using BTS.PipeAPI.WCFApiManager;
using BTSBrush;
using Microsoft.Win32;
using DBC.Net;
using static Common.Version;
using Regedit;
using System.Collections.Generic;
using NwCaliUI;
using Common.Resource;
using FireWallCommon;

namespace BTS
{
    public partial class MainUc : UserControl
    {

        /// <summary>
        /// Opens the `ZwjUpdateAll` dialog for only the selected device. It is set up the same way
        /// as `OnUpdateZwjAll_Click`, except that it also sets `Typee` to
        /// `ZwjUpdateAll.Type.Zwj45`.
        /// </summary>
        private void OnUpdateZwj3X_Click()
        {
            // Only a device node that is online gets past this check; no selection, server nodes
            // and offline devices return with no message.
            if (_currNode == null || _currNode.NodeType != NodeEx.type.device || !_currNode.IsOnline)
            {
                return;
            }

            // This session user name is kept only when debug mode skips the login dialog;
            // otherwise the name that passed the check replaces it.
            string userName = _currentClient.UserInfo.UserStr;

            if (!TestSimuIni.IsBTSClientDebug())
            {
                // The dialog is pre-filled with the session user and demands the `UpdateZwj`
                // right; any result other than OK cancels the update.
                UserLogin login = new UserLogin(_currentClient, StrChg.ByteToStr(_currentClient.UserInfo.User, true), UserLogin.type.CheckPwd, _sysConfig);
                login.PopedomTypeList.Add(UserManager.type.UpdateZwj);

                if (login.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // The user recorded for the update is whoever passed the password check, which may
                // differ from the session user.
                userName = login.UserName;
            }                       

            // The device list holds a single ID. The TFTP port, start mode and `NotTftp` setting
            // (negated into `IsTftp4S_2`) come from system config. `SvrIP` comes from the node.
            // The `StartUpTFTP` delegate lets the dialog start the TFTP service through this
            // control.
            ZwjUpdateAll update = new ZwjUpdateAll(_currentClient, _currNode.DeviceType, new System.Collections.Generic.List<UInt16>() { _currNode.DevID ,})
            {
                TftpPort = _sysConfig.sysSet.TftpPort,
                StartMode = _sysConfig.sysSet.StartModee,
                SvrIP = _currNode.SvrIP,
                IsTftp4S_2=!_sysConfig.sysSet.NotTftp,
                _StartUpFTP = new ZwjUpdateAll.StartUpFTPDelegate(this.StartUpTFTP),
                User = userName,
                Typee = ZwjUpdateAll.Type.Zwj45,
            };
            // Modal, so the handler returns only after the update dialog is closed.
            update.ShowDialog();
        }

        /// <summary>
        /// Same login and setup as `OnUpdateZwj3X_Click`, but `Typee` is left unset, so the dialog
        /// keeps its own default type.
        /// </summary>
        private void OnUpdateZwjAll_Click()
        {
            if (_currNode == null || _currNode.NodeType != NodeEx.type.device || !_currNode.IsOnline)
            {
                return;
            }

            string userName = _currentClient.UserInfo.UserStr;

            if (!TestSimuIni.IsBTSClientDebug())
            {
                UserLogin login = new UserLogin(_currentClient, StrChg.ByteToStr(_currentClient.UserInfo.User, true), UserLogin.type.CheckPwd, _sysConfig);
                login.PopedomTypeList.Add(UserManager.type.UpdateZwj);

                if (login.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                userName = login.UserName;
            }

            

            ZwjUpdateAll update = new ZwjUpdateAll(_currentClient, _currNode.DeviceType, new System.Collections.Generic.List<UInt16>() { _currNode.DevID, })
            {
                TftpPort = _sysConfig.sysSet.TftpPort,
                StartMode = _sysConfig.sysSet.StartModee,
                SvrIP =_currNode.SvrIP,
                IsTftp4S_2 = !_sysConfig.sysSet.NotTftp,
                _StartUpFTP = new ZwjUpdateAll.StartUpFTPDelegate(this.StartUpTFTP),
                User = userName,
            };
            update.ShowDialog();
        }

        /// <summary>
        /// Hands a channel-status restore for the selected device to the external
        /// `RestoreStatus.exe`, after a password check for the `RestoreZwjStatus` right.
        /// </summary>
        private void OnRestoreZwjStatus_Click()
        {
            if (_currNode == null || _currNode.NodeType != NodeEx.type.device || !_currNode.IsOnline)
            {
                return;
            }

            // Unlike the update handlers, the default name here is decoded from the raw `User`
            // bytes rather than taken from `UserStr`.
            String userName = StrChg.ByteToStr(_currentClient.UserInfo.User, true);

            if (!TestSimuIni.IsBTSClientDebug())
            {
                UserLogin login = new UserLogin(_currentClient, StrChg.ByteToStr(_currentClient.UserInfo.User, true), UserLogin.type.CheckPwd, _sysConfig);
                login.PopedomTypeList.Add(UserManager.type.RestoreZwjStatus);

                if (login.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                userName = login.UserName;
            }

            // All channels of the selected device; the same list is checked for busy channels and
            // then written into the command line.
            List<Channel> listChl = _currentClient.LookForChls(_currNode.DeviceType, _currNode.DevID);

            // The restore is refused while any channel has a non-zero `WorkTypee`. Example:
            // channels with `WorkTypee` 0, 0 and 2 give a count of 1, so the message is shown and
            // nothing starts. An empty channel list passes.
            if ((from table in listChl where table.WorkTypee != 0 select table).Count() > 0)
            {
                MessageBox.Show(Resource.canNotRestoreZwjWhenNotFinish);
                return;
            }

            // The helper must sit beside the application executable; if it is missing the handler
            // returns without a message or a log entry.
            string strRestoreStatus = Application.StartupPath + "\\RestoreStatus.exe";

            if (!File.Exists(strRestoreStatus))
            {
                return;
            }

            // The arguments are appended in this order: server IP, restore-once flag, numeric
            // device type, device ID, then the channel list.
            string strCmdLine = String.Format("-IP=") + this._currentClient.SvrIP;

            strCmdLine += "-RestoreOnce";

            strCmdLine += String.Format("-DevType={0}", (byte)_currNode.DeviceType);

            strCmdLine += String.Format("-DevID={0}", _currNode.DevID);

            strCmdLine += "-RestoreChl=";
            // Each channel adds "UnitID.ChlID " with a trailing space; unit 2 channel 7 gives "2.7
            // ".
            foreach (Channel chl in listChl)
            {
                strCmdLine += String.Format("{0}.{1} ", chl.UnitID, chl.ChlID);
            }

            // `Process.Start` does not wait for the helper, so the log line below is written
            // whether or not the restore succeeds.
            System.Diagnostics.Process.Start(strRestoreStatus, strCmdLine);

            // Logged as a `HandReset` action for the user who passed the check, with the device
            // written as "DeviceType-DevID".
            LogAction.WriteLine(LogAction.LogType.HandReset, userName, String.Format("{0}-{1}", _currNode.DeviceType, _currNode.DevID));
        }

        /// <summary>
        /// Sends a restart command for the selected device after a password check for the
        /// `RestartZwj` right. No user name is kept and no action is logged here.
        /// </summary>
        private void OnRestartZwj_Click()
        {
            if (_currNode == null || _currNode.NodeType != NodeEx.type.device || !_currNode.IsOnline)
            {
                return;
            }

            if (!TestSimuIni.IsBTSClientDebug())
            {
                UserLogin login = new UserLogin(_currentClient, StrChg.ByteToStr(_currentClient.UserInfo.User, true), UserLogin.type.CheckPwd, _sysConfig);
                login.PopedomTypeList.Add(UserManager.type.RestartZwj);

                if (login.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }                                   

            // Fire-and-forget: any reply comes back through `OnNetMsg`, not to this method.
            _currentClient.SendRestartZwj(_currNode.DeviceType, _currNode.DevID);
        }

        /// <summary>
        /// Opens the `XwjUpdateAll` dialog for the selected device after a check for the
        /// `UpDateXwj` right. Unlike the Zwj update dialogs, it gets no TFTP settings or TFTP
        /// start-up delegate.
        /// </summary>
        private void OnUpdateXwjAll_Click()
        {
            if (_currNode == null || _currNode.NodeType != NodeEx.type.device || !_currNode.IsOnline)
            {
                return;
            }

            String userName = _currentClient.UserInfo.UserStr;

            if (!TestSimuIni.IsBTSClientDebug())
            {
                UserLogin login = new UserLogin(_currentClient, StrChg.ByteToStr(_currentClient.UserInfo.User, true), UserLogin.type.CheckPwd, _sysConfig);

                login.PopedomTypeList.Add(UserManager.type.UpDateXwj);

                if (login.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                userName = login.UserName;
            }

            // As with the Zwj update, the list holds only the selected device ID. The server IP
            // and start mode are taken at the moment of the click.
            XwjUpdateAll update = new XwjUpdateAll(_currentClient,_currNode.DeviceType ,new System.Collections.Generic.List<UInt16>() { _currNode.DevID, })
            {
                StartMode = _sysConfig.sysSet.StartModee,
                SvrIP = _currNode.SvrIP,
                User = userName,
            };
            update.ShowDialog();
        }

        /// <summary>
        /// Opens `ViewZwjXwj` for the selected device. The `SetZwjXwj` password check is skipped
        /// both in debug mode and when the start mode is `client_lg`.
        /// </summary>
        private void OnViewZwjXwj_Click()
        {
            if (_currNode == null || _currNode.NodeType != NodeEx.type.device || !_currNode.IsOnline)
            {
                return;
            }

            if (!TestSimuIni.IsBTSClientDebug() && _sysConfig.sysSet.StartModee != SystemSet.StartMode.client_lg)
            {
                UserLogin login = new UserLogin(_currentClient, StrChg.ByteToStr(_currentClient.UserInfo.User, true), UserLogin.type.CheckPwd, _sysConfig);
                login.PopedomTypeList.Add(UserManager.type.SetZwjXwj);

                if (login.ShowDialog() != DialogResult.OK)
                {
                    return;                 
                }
            }

            string strMark;

            // The dialog gets the client so that it can request channel data itself. The reply
            // comes back through `OnGetChlView`, which passes the bytes to this dialog when the
            // event carries it.
            ViewZwjXwj view = new ViewZwjXwj(_currNode.DeviceType, _currNode.DevID, _currentClient);

            // The dialog is read-only while `IsMiniCellFixRunning` reports true for this device.
            // The mark string it outputs is not used.
            view.IsEnable = !IsMiniCellFixRunning(_currNode.DeviceType, _currNode.DevID, out strMark);
            
            view.ShowDialog();
        }

        /// <summary>
        /// Clears alarms for the selected device. Older device types use `SendGetAlarm` and types
        /// at or above `CTAdjPro` use `SendSetAlarmPlus`; the choice is made per device.
        /// </summary>
        private void OnClearAlarm_Click()
        {
            if (_currNode == null || _currNode.NodeType != NodeEx.type.device || !_currNode.IsOnline)
            {
                return;
            }

            // A node of type `All` mixes channels of several devices, so its channels are grouped
            // by `DevID` and each group is sent as a separate request.
            if (_currNode.DeviceType == DevType.type.All)
            {
                foreach (var newTable in from table in _currNode.ListChl
                                         group table by table.DevID into newTable
                                         select newTable)
                {
                    // `GroupBy` never yields an empty group, so index 0 below always exists.
                    List<Channel> listChlNew = newTable.ToList();

                    // The first channel's `DevType` picks the request for the whole group.
                    // Channels that share a `DevID` but differ in type still land in one group.
                    if (listChlNew[0].DevType >= DevType.type.CTAdjPro)
                    {
                        _currentClient.SendSetAlarmPlus(listChlNew);

                    }
                    else
                    {
                        // On this grouped path the flag is `false` and the group's channels are
                        // passed; the single-device path below passes `true` with an empty list.
                        _currentClient.SendGetAlarm(listChlNew[0].DevType, listChlNew[0].DevID, false, listChlNew);
                    }
                }

                // One log entry covers the whole mixed node, listing all its channels under
                // `SelectClearAlarm`.
                Common.LogAction.WriteLine(Common.LogAction.LogType.SelectClearAlarm, _currentClient.UserInfo.UserStr, " ", _currNode.ListChl);
                return;
            }

            // Same `CTAdjPro` threshold as the grouped path, but tested on the node's own device
            // type.
            if (_currNode.DeviceType >= DevType.type.CTAdjPro)
            {
                _currentClient.SendSetAlarmPlus(_currNode.ListChl);
            }
            else
            {
                _currentClient.SendGetAlarm(_currNode.DeviceType, _currNode.DevID, true, new List<Channel>());
            }

            // Logged as `ClearDevAlarm` with the device as "DeviceType-DevID"; the log is written
            // as soon as the request is sent, not when it is confirmed.
            Common.LogAction.WriteLine(Common.LogAction.LogType.ClearDevAlarm, 
                _currentClient.UserInfo.UserStr, 
                String.Format("{0}-{1}", _currNode.DeviceType, _currNode.DevID));
        }

        /// <summary>
        /// Shows the version dialog with the channel list of the selected device; unlike the other
        /// commands, it needs no password check.
        /// </summary>
        private void OnVersion_Click()
        {
            if (_currNode == null || _currNode.NodeType != NodeEx.type.device || !_currNode.IsOnline)
            {
                return;
            }

            ViewVersion ver = new ViewVersion(_currentClient);
            ver.ListChl = _currentClient.LookForChls(_currNode.DeviceType, _currNode.DevID);
            ver.ShowDialog();
        }        

        /// <summary>
        /// Runs first on whatever thread raises the event. Types not listed in the first switch
        /// return at once, so a new event type must be added both here and in the dispatch switch
        /// below.
        /// </summary>
        private void OnNetMsg(NetEvent e)
        {
            // Types not in this list return before the disposed check or any marshalling, so they
            // cause no UI work.
            switch (e.MsgType)
            {
                case NetEvent.type.GetDevInfo:
                case NetEvent.type.GetChlView:
                case NetEvent.type.SetAllMapDb:
                case NetEvent.type.HeartBeatTimeout:
                case NetEvent.type.SelectDevResp:
                case NetEvent.type.SendGetChlViewFinishResp:
                case NetEvent.type.SetMapDbResp:
                case NetEvent.type.SendBarcodeResp:
                case NetEvent.type.SendMapFinishResp:
                case NetEvent.type.SendAuxFinishResp:
                case NetEvent.type.SendStepFinishResp:
                case NetEvent.type.SendStartFinishResp:
                case NetEvent.type.StartTestSuccessResp:
                case NetEvent.type.StartTestSuccessRespPlus:
                case NetEvent.type.StartTestIDResp:
                case NetEvent.type.ResetStepResp:
                case NetEvent.type.MoveResp:
                case NetEvent.type.SvrOnLine:
                case NetEvent.type.SvrOffLine:
                case NetEvent.type.GetDevList:
                case NetEvent.type.GetClientInit:
                case NetEvent.type.NotifyDevStatus:
                case NetEvent.type.GetSvrVersion:
                case NetEvent.type.DelMapDbResp:
                case NetEvent.type.ModifyDevID:
                case NetEvent.type.ModifyDevIDResp:
                case NetEvent.type.GetPopedom:
                case NetEvent.type.SetPopedomResp:
                case NetEvent.type.GetVersionInfo:
                case NetEvent.type.GetZwjSnEx:
                case NetEvent.type.GetXwjSn:
                case NetEvent.type.GetZwjIP:
                case NetEvent.type.SetParalResp:             
                case NetEvent.type.GetZwjSn:
                case NetEvent.type.GetZwjVer:
                case NetEvent.type.GetXwjVer:
                case NetEvent.type.DevInfo:
                case NetEvent.type.UpdateTempMap:
                case NetEvent.type.SendTempMapFinishResp:
                case NetEvent.type.SendChlInfoResp:
                case NetEvent.type.SendStartConfiremResp:
                case NetEvent.type.SendStartRemarkResp:
                case NetEvent.type.ReservePasueTestCmdResp:
                case NetEvent.type.SpecialContinueTestCmdResp:
                case NetEvent.type.ReservePasueTestCmdRespPlus:
                case NetEvent.type.GetReservePausePlus:
                case NetEvent.type.HisConituneTestResp:
                case NetEvent.type.PrtChanged:
                case NetEvent.type.UpdateDevCailTool:
                case NetEvent.type.SetParal:
                // `DiskAlarm` passes this filter but has no case of its own below, so it ends in
                // the `default` branch and `OnPanException`. It is the only type in this list that
                // does.
                case NetEvent.type.DiskAlarm:
                case NetEvent.type.NotifyDiskAlarm:
                case NetEvent.type.NotifyUiOtherJoin:
                case NetEvent.type.ClientHeartBeatResp:
                    break;
                default:
                    return;
            }

            // Checked before `InvokeRequired`, because a disposed control can no longer marshal
            // calls.
            if (this.IsDisposed)
            {
                return;
            }

            // Off the UI thread, `BeginInvoke` queues this same method onto the UI thread, where
            // it passes the filter again and reaches the dispatch switch. If the handle has not
            // been created yet, the event is dropped.
            if (this.InvokeRequired)
            {
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    this.BeginInvoke(new NetMsg(OnNetMsg), e);
                }

            }
            else
            {
                // On the UI thread now; each type calls exactly one handler.
                switch (e.MsgType)
                {
                    case NetEvent.type.SvrOffLine:
                        OnSvrOffline(e); break;
                    case NetEvent.type.SvrOnLine:
                        OnSvrOnline(e); break;
                    case NetEvent.type.NotifyDevStatus:
                        OnUpdateDevStatus(e);
                        break;
                    case NetEvent.type.NotifyUiOtherJoin:
                        OnAbnormalDevStatus(e);
                        break;
                    // `ModifyDevIDResp` removes combined maps through `OnDelCombMap`, while
                    // `ModifyDevID` itself is routed to the failure tip below.
                    case NetEvent.type.ModifyDevIDResp:
                        OnDelCombMap(e);
                        break;
                    case NetEvent.type.SetAllMapDb:
                        OnUpdateChlMap(e); break;
                    // A heartbeat timeout is handled by `OnUpdateParall`.
                    case NetEvent.type.HeartBeatTimeout:
                        OnUpdateParall(e);
                        break;
                    case NetEvent.type.GetDevInfo:
                        OnGetChlInfo(e);
                        break;
                    case NetEvent.type.GetChlView:
                        OnGetChlView(e);
                        break;
                    // These response types go straight to `ShowRespFailed`, which always shows a
                    // tip, so reaching this case means a failure is displayed.
                    case NetEvent.type.SendGetChlViewFinishResp:
                        ShowRespFailed(Resource.failedGetChlView, e);
                        break;
                    case NetEvent.type.DelMapDbResp:
                        ShowRespFailed(Resource.failedDelMapDb, e);
                        break;
                    case NetEvent.type.SetMapDbResp:
                        ShowRespFailed(Resource.failedSetMapDb, e);
                        break;
                    case NetEvent.type.SendBarcodeResp:
                        ShowRespFailed(Resource.failedSendBarcode, e);
                        break;
                    case NetEvent.type.SendMapFinishResp:
                        ShowRespFailed(Resource.failedSendMap, e);
                        break;
                    case NetEvent.type.SendAuxFinishResp:
                        ShowRespFailed(Resource.failedSendAux, e);
                        break;
                    case NetEvent.type.SendStepFinishResp:
                        ShowRespFailed(Resource.failedSendStep, e);
                        break;
                    case NetEvent.type.SendStartFinishResp:
                        ShowRespFailed(Resource.failedSendStart, e);
                        break;
                    case NetEvent.type.ResetStepResp:
                        ShowRespFailed(Resource.failedResetStep, e);
                        break;
                    case NetEvent.type.MoveResp:
                        ShowRespFailed(Resource.failedMove, e);
                        break;
                    case NetEvent.type.ModifyDevID:
                        ShowRespFailed(Resource.failedModifyDevID, e);
                        break;
                    case NetEvent.type.GetDevList:
                        OnGetDevList(e);
                        break;
                    case NetEvent.type.GetClientInit:
                        OnUpDevStatus(e);
                        break;
                    case NetEvent.type.GetSvrVersion:
                        OnGetSvrVersion(e);
                        break;
                    case NetEvent.type.SelectDevResp:
                        OnSvrStatus(e);
                        break;                    
                    case NetEvent.type.GetPopedom:
                        OnGetPopeDom(e);
                        break;
                    case NetEvent.type.SetPopedomResp:
                        OnSetPopedom(e);
                        break;
                    case NetEvent.type.GetVersionInfo:
                        OnGetVersionInfo(e);
                        break;
                    case NetEvent.type.GetZwjSnEx:
                        OnGetZwjSnEx(e);
                        break;
                    case NetEvent.type.GetXwjSn:
                        OnGetXwjSn(e);
                        break;
                    case NetEvent.type.GetZwjIP:
                        OnGetZwjIP(e);
                        break;
                    case NetEvent.type.GetZwjSn:
                        OnGetZwjSn(e);
                        break;
                    case NetEvent.type.GetZwjVer:
                        OnGetZwjVer(e);
                        break;
                    case NetEvent.type.GetXwjVer:
                        OnGetXwjVer(e);
                        break;
                    // The plain and Plus success responses share one handler.
                    case NetEvent.type.StartTestSuccessResp:
                        OnStartTestSuccess(e);
                        break;
                    case NetEvent.type.StartTestSuccessRespPlus:
                        OnStartTestSuccess(e);
                        break;                    
                    case NetEvent.type.StartTestIDResp:
                        OnStartTestID(e);
                        break;
                    case NetEvent.type.NotifyDiskAlarm:
                        {
                            OnDiskAlarm(e);
                            break;
                        }
                    case NetEvent.type.ClientHeartBeatResp:
                        {
                            OnClientHeartBeatResp(e);
                            break;
                        }
                    case NetEvent.type.PrtChanged:
                        {
                            OnPrtChanged(e);
                        }
                        break;
                    case NetEvent.type.SetParalResp:
                        {
                            ShowRespFailed(Resource.failedSetParal, e);
                            break;
                        }
                    case NetEvent.type.ReservePasueTestCmdResp:
                        {
                            ShowRespFailed(Resource.failedReservePause, e);
                            break;
                        }
                    case NetEvent.type.ReservePasueTestCmdRespPlus:
                        {
                            OnGetReservePause(e);
                            break;
                        }
                    case NetEvent.type.GetReservePausePlus:
                        {
                            OnGetReservePausePlus(e);
                            break;
                        }
                    case NetEvent.type.SpecialContinueTestCmdResp:
                        {
                            OnSpecialContinue(e);
                            break;
                        }
                    case NetEvent.type.DevInfo:
                        {
                            OnDevInfo(e);
                            break;
                        }
                    case NetEvent.type.SendTempMapFinishResp:
                        {
                            ShowRespFailed(Resource.failedSetTempMap, e);
                            break;
                        }
                    case NetEvent.type.UpdateTempMap:
                        {
                            OnUpdateTempBoxMap(e);
                            break;
                        }
                    case NetEvent.type.SendChlInfoResp:
                        {
                            ShowRespFailed(Resource.failedSendChlInfo, e);
                            break;
                        }
                    case NetEvent.type.SendStartConfiremResp:
                        {
                            ShowRespFailed(Resource.failedStartConfirm, e);
                            break;
                        }
                    case NetEvent.type.SendStartRemarkResp:
                        {
                            ShowRespFailed(Resource.failedSendStartRemark, e);
                            break;
                        }
                    case NetEvent.type.UpdateDevCailTool:
                        {
                            OnUpdateDevCailToolStatus(e);
                            break;
                        }
                    case NetEvent.type.SetParal:
                        {
                            OnSetParal(e);
                            break;
                        }
                    case NetEvent.type.HisConituneTestResp:
                        {
                            ShowRespFailed(Resource.failedHisContinue, e);
                            break;
                        }
                    // Of the types let through by the filter, only `DiskAlarm` reaches this
                    // branch.
                    default:
                        OnPanException(e);
                        break;
                }
            }
        }

        /// <summary>
        /// Resets the channel panel after a parallel-setting change, but only when the current view
        /// is a `PanelChlView`; other views ignore it.
        /// </summary>
        private void OnSetParal(NetEvent e)
        {
            PanelChlView panel = _currView as PanelChlView;

            if (panel != null)
            {
                // Cached cell temperature data is cleared and cell rectangles are reset before
                // `Invalidate`, so the next repaint uses the reset state.
                panel.ClearAllCellTempInfo();

                panel.ResetAllCellRect();

                panel.Invalidate();
            }
        }

        /// <summary>
        /// Updates a device node's calibration-tool flag from the `dicCailTool` map of the client
        /// connected to the event's server IP.
        /// </summary>
        private void OnUpdateDevCailToolStatus(NetEvent e)
        {
            // Nothing changes unless both the device node and the client for that server IP are
            // found.
            NodeEx node = LookForDev(e.SvrIP, (DevType.type)e.DevType, e.DevID);

            if (node != null)
            {
                Network.Client client = LookForClient(e.SvrIP);

                if (client != null)
                {
                    // The map key combines device type and ID through `ValueValidate.MakeDevUid`;
                    // a device missing from the map is shown as having no calibration tool.
                    UInt32 uintDevUid = ValueValidate.MakeDevUid((int)e.DevType, e.DevID);

                    node.IsCailTool = client.dicCailTool.ContainsKey(uintDevUid) ? client.dicCailTool[uintDevUid] : false;

                    node.Refresh();
                }
            }            
        }

        /// <summary>
        /// Shows a failure tip "device DevID:message". Extra text is added when `Msg1` holds a
        /// `UInt32` error code.
        /// </summary>
        private void ShowRespFailed(String strMsg, NetEvent e)
        {
            String strFmt = String.Format("{0} {1}:{2}", Resource.device, e.DevID, strMsg);

            if (e.Msg1 is UInt32)
            {
                // Extra text needs all of these: the code is not `NE_ErrNotBusy` or `NE_ErrBusy`,
                // it is at least 100, and it has an entry in `DicLogsPlus`. Example: for `DevID` 5
                // and code 120 with an entry, the tip becomes "device 5:message:entry text". Code
                // 42 adds nothing.
                if ((UInt32)e.Msg1 != (UInt32)Error.Codes.NE_ErrNotBusy && (UInt32)e.Msg1 != (UInt32)Error.Codes.NE_ErrBusy && (UInt32)e.Msg1 >= 100)
                {
                    if (DevLog.GetInstance().DicLogsPlus.ContainsKey((UInt32)e.Msg1))
                    {
                        DevLogItem item = DevLog.GetInstance().DicLogsPlus[(UInt32)e.Msg1];

                        // The entry's text is chosen by the configured language: CH and TW have
                        // their own fields, and any other language gets the English text.
                        if (_sysConfig.Language == SysConfigParam.Language_Tpye.CH)
                        {
                            strFmt += ":" + item.PrtCh;
                        }
                        else if (_sysConfig.Language == SysConfigParam.Language_Tpye.TW)
                        {
                            strFmt += ":" + item.PrtChTW;
                        }
                        else
                        {
                            strFmt += ":" + item.PrtEn;

                        }
                    }

                }

            }

            // The tip is shown on every call. The three checks below are separate `if`s, so each
            // result object found in `Msg4` is told that the action in `Msg2` failed.
            new Tip() { TipMsg = strFmt }.Show(this);
            if (e.Msg4 is PipeStremManager)
            {
                (e.Msg4 as PipeStremManager).OnActionResult(e.Msg2, false);
            }

            if (e.Msg4 is WCFStremManager)
            {
                (e.Msg4 as WCFStremManager).OnActionResult(e.Msg2, false);
            }

            if (e.Msg4 is MesResult)
            {
                (e.Msg4 as MesResult).OnActionResult(e.Msg2, false);
            }
        }

        /// <summary>
        /// Shows the `ShowPanWnd` window for unhandled events, except in the auto-line start modes.
        /// </summary>
        private void OnPanException(NetEvent e)
        {
            if (!SystemSet.IsAutoLineStartMode(_sysConfig.sysSet.StartModee))
            {
                ShowPanWnd();
            }
        }

        /// <summary>
        /// `Msg1` carries the object that asked for the channel view. A `ChlMapView` is handled by
        /// `OnChlMap`, and a `ViewZwjXwj` receives the raw bytes in `Msg2`; any other requester is
        /// ignored.
        /// </summary>
        private void OnGetChlView(NetEvent e)
        {
            if (e.Msg1 as ChlMapView != null)
            {
                OnChlMap(e);
            }

            else if (e.Msg1 as ViewZwjXwj != null)
            {
                ViewZwjXwj view = e.Msg1 as ViewZwjXwj;
                byte[] bytes = e.Msg2 as byte[];
                // The bytes are passed only when `Msg2` really is a byte array; otherwise the
                // reply is dropped.
                if (view != null && bytes != null)
                {
                    view.OnGetChlView(bytes);
                }
            }
        }

        /// <summary>
        /// When at most one server is configured, every device reported online is selected
        /// automatically. With more servers, the list is ignored here.
        /// </summary>
        private void OnGetDevList(NetEvent e)
        {
            if (_sysConfig.SvrList.Count <= 1)
            {
                List<BTSCS.PacketGetDevList612Resp.DevInfo> list = e.Msg1 as List<BTSCS.PacketGetDevList612Resp.DevInfo>;

                if (list != null)
                {
                    foreach (var item in list)
                    {
                        if (item.Status == (byte)Common.DevStatus.Status.Online)
                        {
                            // The device type comes from the event, not the list item; each item
                            // supplies only its ID, cast to `UInt16`.
                            _currentClient.SendSelectDev((DevType.type)e.DevType, (UInt16)item.DevID);
                        }
                    }
                }
            }
        }

        private void OnUpDevStatus(NetEvent e)
        {
        }

        /// <summary>
        /// Stores the server's version and build string on its tree node and sets the MySQL
        /// character set for that server.
        /// </summary>
        private void OnGetSvrVersion(NetEvent e)
        {
            String strSvrIP = e.Msg1 as String;
            // This is an unboxing cast, so `Msg2` must hold a `ServerVersion` or the handler
            // throws; `Msg1` and `Msg3` are read with `as` and may be null.
            ServerVersion ver = (ServerVersion)e.Msg2;
            string strBuildVer = e.Msg3 as string;
            NodeEx nodeSvr = LookForSvr(strSvrIP);

            if (nodeSvr != null)
            {
                nodeSvr.SvrVersion = ver;
                nodeSvr.SvrBuildVer = strBuildVer;
                nodeSvr.Refresh();

                // The character-set key is the event's `SvrIP` plus "-3306", not the `Msg1` string
                // used for the node lookup. Versions from `v1_2_0_0` up map to utf8, and older
                // ones to latin1.
                string str = string.Format("{0}-{1}", e.SvrIP, 3306);
                if (ver >= ServerVersion.v1_2_0_0)
                {
                    Common.MySqlHelper.DicCharSet[str] = "utf8";
                }
                else
                {
                    Common.MySqlHelper.DicCharSet[str] = "latin1";
                }              
            }
        }

        /// <summary>
        /// Copies the server status from the event's client onto its server node: disk, memory,
        /// thread and MySQL state, plus the root path, total size and free space of the DB and NDC
        /// disks.
        /// </summary>
        private void OnSvrStatus(NetEvent e)
        {
            NodeEx nodeSvr = LookForSvr(e.Client.SvrIP);
            if (nodeSvr != null)
            {
                // `e.Client` must be a `Network.Client`; each line casts it with `as` and reads a
                // member, so any other client type would throw here.
                nodeSvr.SvrDisStatus = (e.Client as Network.Client).SvrDisStatus;
                nodeSvr.SvrMemoryStatus = (e.Client as Network.Client).SvrMemoryStatus;
                nodeSvr.SvrThreadStatus = (e.Client as Network.Client).SvrThreadStatus;
                nodeSvr.SvrMysqlStatus = (e.Client as Network.Client).SvrMysqlStatus;
                nodeSvr.DbRoot = (e.Client as Network.Client).DbRoot;
                nodeSvr.DbTotalDisk = (e.Client as Network.Client).DbTotalDisk;
                nodeSvr.DbFreeDisk = (e.Client as Network.Client).DbFreeDisk;
                nodeSvr.NdcRoot = (e.Client as Network.Client).NdcRoot;
                nodeSvr.NdcTotalDisk = (e.Client as Network.Client).NdcTotalDisk;
                nodeSvr.NdcFreeDisk = (e.Client as Network.Client).NdcFreeDisk;
                nodeSvr.Refresh();
            }
        }
    }
}
