/*
 * Routes network events raised by the server clients into the main form and turns them into tree,
 * view and message updates. `OnNetMsg` accepts a fixed set of event types, marshals each one onto
 * the UI thread, and there passes it to a handler or to `ShowRespFailed`. The handlers here
 * refresh the chart view after a parameter change, update a device node's calibration-tool flag,
 * build the failure tips, route channel-view replies to the form that asked for them, auto-select
 * online devices when only one server is configured, and record the server's version and database
 * character set. Failure tips can also report back to pipe, WCF or MES callers carried inside the
 * event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.AdvTree;
using Network;
using CommonCtrl;
using Common;
using System.Linq;
using BTS.ChlView;
using static Common.Version;
using Common.Resource;
using BTS.ChlMap;
using System.Net.Sockets;


namespace BTS
{
    public partial class MainFrame : CommonCtrl.NotifyIconForm
    {
        /// <summary>
        /// Entry point for client events, which may arrive on a network thread. It hands itself to
        /// `BeginInvoke` and then dispatches on the UI thread.
        /// </summary>
        private void OnNetMsg(NetEvent e)
        {
            // Only the listed event types are handled; any other type matches no case and is
            // dropped here.
            switch (e.MsgType)
            {
                case NetEvent.type.ON_SVR_ONLINE:
                case NetEvent.type.ON_SVR_OFFLINE:
                case NetEvent.type.ON_UPDATE_DEVICE_STATUS:
                case NetEvent.type.ON_NOTIFY_ABNORMAL_DEV_STATUS:
                case NetEvent.type.SVR_NOTIFY_COMB_DEL:
                case NetEvent.type.ON_GET_CHL_MAP:
                case NetEvent.type.ON_UPDATE_PARALL:
                case NetEvent.type.ON_GET_CHL_INFO:
                case NetEvent.type.ON_GET_CHL_VIEW:
                case NetEvent.type.FAILED_GET_CHL_VIEW:
                case NetEvent.type.FAILED_DEL_DB:
                case NetEvent.type.FAILED_SEND_DB_MAP:
                case NetEvent.type.FAILED_SEND_BARCODE:
                case NetEvent.type.FAILED_SEND_MAP:
                case NetEvent.type.FAILED_SEND_AUX:
                case NetEvent.type.FAILED_SEND_STEP:
                case NetEvent.type.FAILED_SEND_START:
                case NetEvent.type.FAILED_RESET_STEP:
                case NetEvent.type.FAILED_MOVE:
                case NetEvent.type.FAILED_MODIFY_DEVID:
                case NetEvent.type.RESP_GET_DEV_LIST:
                case NetEvent.type.RESP_UP_DEVICE_STATUS:
                case NetEvent.type.RESP_GET_SVR_VERSION:
                case NetEvent.type.ON_SVR_STATUS:
                case NetEvent.type.RESP_GET_POPEDOM:
                case NetEvent.type.RESP_SET_POPEDOM:
                case NetEvent.type.RESP_GET_VERSION_INFO:
                case NetEvent.type.ON_GET_ZWJ_SNEX:
                case NetEvent.type.RESP_GET_XWJ_SN:
                case NetEvent.type.RESP_GET_ZWJ_IP:
                case NetEvent.type.RESP_GET_ZWJ_SN:
                case NetEvent.type.RESP_GET_ZWJ_VER:
                case NetEvent.type.RESP_GET_XWJ_VER:
                case NetEvent.type.RESP_START_TEST_SUCCESS:
                case NetEvent.type.RESP_INPUT_START_TEST_SUCCESS:
                case NetEvent.type.ON_START_TEST_ID:
                case NetEvent.type.ON_DISK_ALARM:
                case NetEvent.type.RESP_HEART_BEAT:
                case NetEvent.type.ON_PARINT_CHANGED:
                case NetEvent.type.FAILED_SEND_PARALL:
                case NetEvent.type.FAILED_RESERVE_PAUSE:
                case NetEvent.type.GET_RESERVEPAUSE:
                case NetEvent.type.GET_RESERVEPAUSE_PLUS:
                case NetEvent.type.ON_SPECAIL_CONTINUE:
                case NetEvent.type.RESP_GET_DEVINFO:
                case NetEvent.type.FAILED_SETTEMPMAP:
                case NetEvent.type.RESP_TEMPMAP_SQL:
                case NetEvent.type.RESP_FAILED_SAVE_CHLINFO:
                case NetEvent.type.RESP_FAILED_CONFIRM_START:
                case NetEvent.type.RESP_FAILED_SAVE_CHLINFO_REMARK:
                case NetEvent.type.ON_SELECT_DEV_CHL_CHANGED:
                case NetEvent.type.RESP_SETPARAM_SUCCESS:
                case NetEvent.type.RESP_CONTUNE_FAILED:
                case NetEvent.type.ON_PAN_EXCEPTION:
                case NetEvent.type.ENCODE_STEP_FAILED:
                    {
                        // A disposed form can no longer be updated, so events arriving after close
                        // are ignored.
                        if (!IsDisposed)
                        {
                            if (InvokeRequired)
                            {
                                // `BeginInvoke` needs a window handle, so the call is skipped
                                // before the handle exists or after disposal; such events are lost
                                // rather than queued.
                                if (!IsDisposed && IsHandleCreated)
                                {
                                    // The posted call re-enters this method on the UI thread,
                                    // where `InvokeRequired` is false and the inner switch runs.
                                    BeginInvoke(new NetMsg(OnNetMsg), e);
                                }
                            }
                            else
                            {
                                // Each accepted type has its own case below except
                                // `ENCODE_STEP_FAILED`, which falls to the default. Both
                                // start-test responses share one handler.
                                switch (e.MsgType)
                                {
                                    case NetEvent.type.ON_SVR_ONLINE:
                                        OnSvrOnline(e);
                                        break;
                                    case NetEvent.type.ON_SVR_OFFLINE:
                                        OnSvrOffline(e);
                                        break;
                                    case NetEvent.type.ON_UPDATE_DEVICE_STATUS:
                                        OnUpdateDevStatus(e);
                                        break;
                                    case NetEvent.type.ON_NOTIFY_ABNORMAL_DEV_STATUS:
                                        OnAbnormalDevStatus(e);
                                        break;
                                    case NetEvent.type.SVR_NOTIFY_COMB_DEL:
                                        OnDelCombMap(e);
                                        break;
                                    case NetEvent.type.ON_GET_CHL_MAP:
                                        OnUpdateChlMap(e);
                                        break;
                                    case NetEvent.type.ON_UPDATE_PARALL:
                                        OnUpdateParall(e);
                                        break;
                                    case NetEvent.type.ON_GET_CHL_INFO:
                                        OnGetChlInfo(e);
                                        break;
                                    case NetEvent.type.ON_GET_CHL_VIEW:
                                        OnGetChlView(e);
                                        break;
                                    case NetEvent.type.FAILED_GET_CHL_VIEW:
                                        ShowRespFailed(Resource.failedGetChlView, e);
                                        break;
                                    case NetEvent.type.FAILED_DEL_DB:
                                        ShowRespFailed(Resource.failedDelMapDb, e);
                                        break;
                                    case NetEvent.type.FAILED_SEND_DB_MAP:
                                        ShowRespFailed(Resource.failedSetMapDb, e);
                                        break;
                                    case NetEvent.type.FAILED_SEND_BARCODE:
                                        ShowRespFailed(Resource.failedSendBarcode, e);
                                        break;
                                    case NetEvent.type.FAILED_SEND_MAP:
                                        ShowRespFailed(Resource.failedSendMap, e);
                                        break;
                                    case NetEvent.type.FAILED_SEND_AUX:
                                        ShowRespFailed(Resource.failedSendAux, e);
                                        break;
                                    case NetEvent.type.FAILED_SEND_STEP:
                                        ShowRespFailed(Resource.failedSendStep, e);
                                        break;
                                    case NetEvent.type.FAILED_SEND_START:
                                        ShowRespFailed(Resource.failedSendStart, e);
                                        break;
                                    case NetEvent.type.FAILED_RESET_STEP:
                                        ShowRespFailed(Resource.failedResetStep, e);
                                        break;
                                    case NetEvent.type.FAILED_MOVE:
                                        ShowRespFailed(Resource.failedMove, e);
                                        break;
                                    case NetEvent.type.FAILED_MODIFY_DEVID:
                                        ShowRespFailed(Resource.failedModifyDevID, e);
                                        break;
                                    case NetEvent.type.RESP_GET_DEV_LIST:
                                        OnGetDevList(e);
                                        break;
                                    case NetEvent.type.RESP_UP_DEVICE_STATUS:
                                        OnUpDevStatus(e);
                                        break;
                                    case NetEvent.type.RESP_GET_SVR_VERSION:
                                        OnGetSvrVersion(e);
                                        break;
                                    case NetEvent.type.ON_SVR_STATUS:
                                        OnSvrStatus(e);
                                        break;
                                    case NetEvent.type.RESP_GET_POPEDOM:
                                        OnGetPopeDom(e);
                                        break;
                                    case NetEvent.type.RESP_SET_POPEDOM:
                                        OnSetPopedom(e);
                                        break;
                                    case NetEvent.type.RESP_GET_VERSION_INFO:
                                        OnGetVersionInfo(e);
                                        break;
                                    case NetEvent.type.ON_GET_ZWJ_SNEX:
                                        OnGetZwjSnEx(e);
                                        break;
                                
                                    case NetEvent.type.RESP_GET_XWJ_SN:
                                        OnGetXwjSn(e);
                                        break;
                                    case NetEvent.type.RESP_GET_ZWJ_IP:
                                        OnGetZwjIP(e);
                                        break;
                                    case NetEvent.type.RESP_GET_ZWJ_SN:
                                        OnGetZwjSn(e);
                                        break;
                                    case NetEvent.type.RESP_GET_ZWJ_VER:
                                        OnGetZwjVer(e);
                                        break;
                                    case NetEvent.type.RESP_GET_XWJ_VER:
                                        OnGetXwjVer(e);
                                        break;
                                    case NetEvent.type.RESP_START_TEST_SUCCESS:
                                        OnStartTestSuccess(e);
                                        break;
                                    case NetEvent.type.RESP_INPUT_START_TEST_SUCCESS:
                                        OnStartTestSuccess(e);
                                        break;
                                    case NetEvent.type.ON_START_TEST_ID:
                                        OnStartTestID(e);
                                        break;
                                    case NetEvent.type.ON_DISK_ALARM:
                                        OnDiskAlarm(e);
                                        break;
                                    case NetEvent.type.RESP_HEART_BEAT:
                                        OnClientHeartBeatResp(e);
                                        break;
                                    case NetEvent.type.ON_PARINT_CHANGED:
                                        OnPrtChanged(e);
                                        break;
                                    case NetEvent.type.FAILED_SEND_PARALL:
                                        ShowRespFailed(Resource.failedSetParal, e);
                                        break;
                                    case NetEvent.type.FAILED_RESERVE_PAUSE:
                                        ShowRespFailed(Resource.failedReservePause, e);
                                        break;
                                    case NetEvent.type.GET_RESERVEPAUSE:
                                        OnGetReservePause(e);
                                        break;
                                    case NetEvent.type.GET_RESERVEPAUSE_PLUS:
                                        OnGetReservePausePlus(e);
                                        break;
                                    case NetEvent.type.ON_SPECAIL_CONTINUE:
                                        OnSpecialContinue(e);
                                        break;
                                    case NetEvent.type.RESP_GET_DEVINFO:
                                        OnDevInfo(e);
                                        break;
                                    case NetEvent.type.FAILED_SETTEMPMAP:
                                        ShowRespFailed(Resource.failedSetTempMap, e);
                                        break;
                                    case NetEvent.type.RESP_TEMPMAP_SQL:
                                        OnUpdateTempBoxMap(e);
                                        break;
                                    case NetEvent.type.RESP_FAILED_SAVE_CHLINFO:
                                        ShowRespFailed(Resource.failedSendChlInfo, e);
                                        break;
                                    case NetEvent.type.RESP_FAILED_CONFIRM_START:
                                        ShowRespFailed(Resource.failedStartConfirm, e);
                                        break;
                                    case NetEvent.type.RESP_FAILED_SAVE_CHLINFO_REMARK:
                                        ShowRespFailed(Resource.failedSendStartRemark, e);
                                        break;
                                    case NetEvent.type.ON_SELECT_DEV_CHL_CHANGED:
                                        OnUpdateDevCailToolStatus(e);
                                        break;
                                    case NetEvent.type.RESP_SETPARAM_SUCCESS:
                                        OnSetParal(e);
                                        break;

                                    case NetEvent.type.RESP_CONTUNE_FAILED:
                                        ShowRespFailed(Resource.failedHisContinue, e);
                                        break;
                                    case NetEvent.type.ON_PAN_EXCEPTION:
                                        OnPanException(e);
                                        break;
                                    default:
                                        // Only `ENCODE_STEP_FAILED` reaches this branch, because
                                        // every other type from the outer list has an explicit
                                        // case.
                                        ShowRespFailed(Resource.encodeStepFailed, e);
                                        break;
                                }
                            }
                        }
                    }
                    break;
              
            }
        }


        /// <summary>
        /// Acts only when the active view is a `PanelChlView`: it clears per-cell temperature info
        /// and cell rectangles, then repaints. With any other view active, the event has no effect.
        /// </summary>
        private void OnSetParal(NetEvent e)
        {
            ChlView.PanelChlView frm = _currView as ChlView.PanelChlView;
            if (frm != null)
            {
                frm.ClearAllCellTempInfo();
                frm.ResetAllCellRect();
                frm.Invalidate();
            }
        }

        private void OnUpdateDevCailToolStatus(NetEvent e)
        {
            // The node is found by server IP, device type and ID from the event; if the node or
            // that server's client is missing, nothing changes.
            NodeEx node = LookForDev(e.SvrIP, (Common.DevType.type)e.DevType, e.DevID);
            if (node != null)
            {
                Network.Client client = LookForClient(e.SvrIP);
                if (client != null)
                {
                    // The device type and ID are combined into one key for `dicCailTool`; a device
                    // missing from the dictionary is shown as not having the calibration tool.
                    uint uid = Common.ValueValidate.MakeDevUid(e.DevType, e.DevID);
                    node.IsCailTool = client.dicCailTool.ContainsKey(uid) ? client.dicCailTool[uid] : false;
                    node.Refresh();
                }
            }
        }

        /// <summary>
        /// Builds a one-line failure tip from the device ID and message, adds detail from `Msg1`
        /// when possible, shows it, and then tells any API caller found in `Msg4` that the action
        /// failed.
        /// </summary>
        private void ShowRespFailed(string strMsg, NetEvent e)
        {
            string strTip = string.Format("{0} {1}:{2}", Resource.device, e.DevID, strMsg);
            // A numeric `Msg1` is treated as a return code. Codes 255 and 254, and anything below
            // 100, add no detail. For example, 120 adds its log text if the table has it, while 50
            // leaves the tip unchanged.
            if (e.Msg1 is uint)
            {
                uint retCode = (uint)e.Msg1;
                if (retCode != 255 && retCode != 254 && retCode >= 100)
                {
                    if (DevLog.GetInstance().DicLogsPlus.ContainsKey(retCode))
                    {
                        DevLogItem item = DevLog.GetInstance().DicLogsPlus[retCode];

                        // The text comes from the log item in the configured language: simplified
                        // Chinese, traditional Chinese, or English for every other setting.
                        if (_sysConfig.Language == SysConfigParam.Language_Tpye.CHINESE)
                        {
                            strTip += ":" + item.PrtCh;
                        }
                        else if (_sysConfig.Language == SysConfigParam.Language_Tpye.CHINESE_TW)
                        {
                            strTip += ":" + item.PrtChTW;
                        }
                        else
                        {
                            strTip += ":" + item.PrtEn;
                        }
                    }
                }
            }
            else if (e.Msg1 is string)
            {
                // A string `Msg1` is appended as it stands.
                strTip += ":" + (string)e.Msg1;
            }

            // The tip is shown before any API caller is notified, and is owned by the main form.
            Tip tip = new Tip();
            tip.TipMsg = strTip;
            tip.Show(this);

            // `Msg4` holds the originating API session, if any. `Msg2` is passed back to it with a
            // result of false, and an event without such an object only shows the tip.
            if (e.Msg4 is BTS.PipeAPI.PipeApiManager.PipeStremManager)
            {
                ((BTS.PipeAPI.PipeApiManager.PipeStremManager)e.Msg4).OnActionResult(e.Msg2, false);
            }
            else if (e.Msg4 is BTS.PipeAPI.WCFApiManager.WCFStremManager)
            {
                ((BTS.PipeAPI.WCFApiManager.WCFStremManager)e.Msg4).OnActionResult(e.Msg2, false);
            }
            else if (e.Msg4 is BTS.PipeAPI.ServerManager.MesResult)
            {
                ((BTS.PipeAPI.ServerManager.MesResult)e.Msg4).OnActionResult(e.Msg2, false);
            }
        }

        private void OnPanException(NetEvent e)
        {
            // In auto-line start modes the exception window is not shown.
            if (SystemSet.IsAutoLineStartMode(_sysConfig.sysSet.StartModee))
                return;

            ShowPanWnd();
        }

        private void OnGetChlView(NetEvent e)
        {
            // `Msg1` names the requester, so a single view reply can serve either the channel-map
            // view or an open `ViewZwjXwj` form.
            if (e.Msg1 is ChlMapView)
            {
                OnChlMap(e);
            }
            else if (e.Msg1 is DevTree.ViewZwjXwj)
            {
                DevTree.ViewZwjXwj frm = e.Msg1 as DevTree.ViewZwjXwj;
                byte[] arrData = e.Msg2 as byte[];
                // The form receives the raw bytes only when both the form reference and the byte
                // array are present; otherwise the reply is dropped.
                if (frm != null && arrData != null)
                    frm.OnGetChlView(arrData);
            }
        }

        private void OnGetDevList(NetEvent e)
        {
            // A count of zero also passes this check, so the selection runs whenever at most one
            // server is configured.
            if (_sysConfig.SvrList.Count <= 1)//本客户端只监控一个服务端，此时自动选中所有通道
            {
                List<BTSCS.PacketGetDevList612Resp.DevInfo> arrDevID = e.Msg1 as List<BTSCS.PacketGetDevList612Resp.DevInfo>;
                if (arrDevID != null)
                {
                    foreach (BTSCS.PacketGetDevList612Resp.DevInfo devInfo in arrDevID)
                    {
                        // Only entries with `Status` equal to 1 are selected, each through its own
                        // request on the current client using the event's device type.
                        if (devInfo.Status == 1)
                        {
                            _currentClient.SendSelectDev((DevType.type)e.DevType, (ushort)devInfo.DevID);
                        }
                    }
                }
            }
        }

        private void OnUpDevStatus(NetEvent e)
        {
        }

        /// <summary>
        /// Stores the reported version and build string on the matching server node and refreshes
        /// it. An unknown server IP leaves both the node and the character-set table untouched.
        /// </summary>
        private void OnGetSvrVersion(NetEvent e)
        {
            string svrIP = e.Msg1 as string;
            // The direct cast means `Msg2` must carry a `ServerVersion` value; the other two
            // fields are read with `as` and may be null.
            ServerVersion ver = (ServerVersion)e.Msg2;
            string buildVer = e.Msg3 as string;
            NodeEx svri = LookForSvr(svrIP);
            if (svri != null)
            {
                svri.SvrVersion = ver;
                svri.SvrBuildVer = buildVer;
                svri.Refresh();

                //存储码表
                string key = string.Format("{0}-{1}", e.SvrIP, 3306);
                // The MySQL character set is chosen per server under the key "<SvrIP>-3306":
                // `utf8` for version `V651` and later, `latin1` for earlier versions. The lookup
                // uses the node from `Msg1`, but the key uses the event's `SvrIP`.
                if (ver >= ServerVersion.V651)
                    MySqlHelper.DicCharSet[key] = "utf8";
                else
                    MySqlHelper.DicCharSet[key] = "latin1";
            }
        }
    }
}
