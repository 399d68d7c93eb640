/*
 * Dispatches network events from the shared client to handlers that update PLC state, select test
 * devices of the configured type, track whether the server is connected, and record whether each
 * device confirmed a test start on a fixture. _client_OnLineMsg_AutolinePlus is the single entry
 * point: it switches on the event type and logs any exception instead of passing it on. The
 * client, the device type and the fixture status list all live on the ConfigVariable singleton,
 * which the rest of the program shares. A start success sets the device's flag in the fixture's
 * DicStartFlag to true, and start-failure errors are reported only while that flag is still false,
 * so the order in which these events arrive matters.
 */
using Common;
using Common.AutoLinePlusConfig;
using Common.Log;
using Common.Resource;
using Network;
using AutoLineLogistics.Offer.Plc;
using AutoLineLogistics.Offer.Fix;
using AutoLineLogistics.Offer.GetDevFixID;
using System.Threading;
using System;
using System.Collections.Generic;

namespace AutoLineLogistics.Offer.NetWorkMsg
{
    public static class NetWorkMsg
    {
        /// <summary>
        /// Remembers whether a server online event has been seen, so only the first offline event
        /// after it raises the disconnect error and repeated offline events stay silent.
        /// </summary>
        private static bool _isBtsConnected = false;

        /// <summary>
        /// These properties read and write straight through to the ConfigVariable singleton, so
        /// every other user of the same client and fixture list sees any change made here.
        /// </summary>
        private static Network.Client _client { get => Static.ConfigVariable.Instance.Client; set => Static.ConfigVariable.Instance.Client = value; }
        private static DevType.type _devType => Static.ConfigVariable.Instance.devType;
        private static List<FixStatusPlus> _listFistureStatusPlus { get => Static.ConfigVariable.Instance.ListFixStatusPlus; set => Static.ConfigVariable.Instance.ListFixStatusPlus = value; }
        public static void _client_OnLineMsg_AutolinePlus(NetEvent e)
        {
            try
            {
                using (new FuncTime($"AutoLine 处理网络消息:{e.MsgType}"))
                {
                    // Resource strings in the tips are looked up by CurrentUICulture, so copying
                    // the receive thread's culture makes the lookups here use the same language.
                    Thread.CurrentThread.CurrentUICulture = _client.RecThread.CurrentUICulture;
                    switch (e.MsgType)
                    {
                        case NetEvent.type.onSvrOnline:
                            {
                                OnSvrOnLine();
                            }
                            break;
                        case NetEvent.type.onSvrOffline:
                            {
                                OnSvrOffline();
                            }
                            break;

                        case NetEvent.type.OnPlcData:
                            {
                                OnPlcData(e);
                            }
                            break;
                        // Both device-selection events go to one handler, which tells them apart
                        // again by MsgType.
                        case NetEvent.type.OnDevCanSelect:
                            {
                                OnDevStatusChg(e);
                            }
                            break;
                        case NetEvent.type.OnDevSelectOK:
                            {
                                OnDevStatusChg(e);
                            }
                            break;
                        case NetEvent.type.SendStartSuccess:
                            {
                                OnSendStartSuccess(e);
                            }
                            break;
                        // All five start-failure kinds share one handler, which picks the message
                        // suffix from MsgType.
                        case NetEvent.type.SendStartFailed_InfoBarcode:
                            {
                                OnSendStartFailed(e);
                            }
                            break;
                        case NetEvent.type.SendStartFailed_FormationInfo:
                            {
                                OnSendStartFailed(e);
                            }
                            break;
                        case NetEvent.type.SendStartFailed_ExtraInfo:
                            {
                                OnSendStartFailed(e);
                            }
                            break;
                        case NetEvent.type.SendStartFailed_ProcessStep:
                            {
                                OnSendStartFailed(e);
                            }
                            break;
                        case NetEvent.type.SendStartFailed_StartBackCmd:
                            {
                                OnSendStartFailed(e);
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so it does not reach the code that
                // raised the event.
                LogFile.LogErr("AutoLine 处理网络消息 异常:" + ex.ToString());
            }
        }

        private static void OnPlcData(NetEvent e)
        {
            PlcState.UpdatePlcStatus(e);
        }

        private static void OnDevStatusChg(NetEvent e)
        {
            // Events for other device types are ignored; the configured type is compared through a
            // byte cast.
            if (e.DevType != (byte)_devType) { return; }
            if (e.MsgType == NetEvent.type.OnDevCanSelect)
            {
                // On OnDevCanSelect, every online device of this type is selected, not only the
                // device named in the event.
                foreach (var client in _client.LookForOnlineDev(_devType))
                {
                    Static.ConfigVariable.Instance.logInfo.SendTip(0, Leaver.Notice, string.Format(Resource1.NetWorkMsg1Send1, client.DevID));
                    // The fixture start time is updated before the select command is sent for that
                    // device.
                    FixOnline.OnUpdateDevFixStartTime(client.DevID);
                    _client.SendSelectDev(_devType, client.DevID);
                }
            }
            else if (e.MsgType == NetEvent.type.OnDevSelectOK)
            {
                // Only a Msg1 value of 1 repeats the selection for the device in the event; any
                // other value just posts a warning tip.
                if ((byte)e.Msg1 == 1)
                {
                    Static.ConfigVariable.Instance.logInfo.SendTip(0, Leaver.Notice, string.Format(Resource1.NetWorkMsg1Send1, e.DevID));
                    FixOnline.OnUpdateDevFixStartTime(e.DevID);
                    _client.SendSelectDev(_devType, e.DevID);
                }
                else
                {
                    Static.ConfigVariable.Instance.logInfo.SendTip(0, Leaver.Warning, string.Format(Resource1.NetWorkMsg1Send2, e.DevID));
                }
            }
        }

        private static void OnSvrOnLine()
        {
            _isBtsConnected = true;
            Static.ConfigVariable.Instance.logInfo.SendTip(0, Leaver.Notice, Resource.NetWorkMsg0Send1);
        }

        private static void OnSvrOffline()
        {
            if (_isBtsConnected)
            {
                _isBtsConnected = false;
                Static.ConfigVariable.Instance.logInfo.SendTip(0, Leaver.Err, Resource.svrDisconnect);
            }
        }

        private static void OnSendStartFailed(NetEvent e)
        {
            Step step = e.Msg3 as Step;
            if (step == null) { return; }

            // FixID is 1-based. For example, FixID 3 maps to list index 2, and an out-of-range ID
            // drops the event without a message.
            int nIndex = step.FixID - 1;
            if (nIndex < 0 || nIndex >= _listFistureStatusPlus.Count) { return; }
            FixStatusPlus fix = _listFistureStatusPlus[nIndex];
            // An error tip is raised only when this device has an entry whose start has not yet
            // been confirmed by OnSendStartSuccess; devices without an entry are ignored.
            if (fix.DicStartFlag.ContainsKey(e.DevID))
            {
                if (fix.DicStartFlag[e.DevID] == false)
                {
                    string strErr = string.Format(Resource1.EquipmentToStartTheTestFails, e.DevID);
                    // The suffix names the stage of the start sequence that failed, one for each
                    // of the five failure event types.
                    if (e.MsgType == NetEvent.type.SendStartFailed_InfoBarcode)
                    {
                        strErr += Resource.IssuedBarcodeFailure;
                    }
                    else if (e.MsgType == NetEvent.type.SendStartFailed_FormationInfo)
                    {
                        strErr += Resource.IssuedMappingInformationFailure;
                    }
                    else if (e.MsgType == NetEvent.type.SendStartFailed_ExtraInfo)
                    {
                        strErr += Resource.IssuedSupplementaryInformationFailure;
                    }
                    else if (e.MsgType == NetEvent.type.SendStartFailed_ProcessStep)
                    {
                        strErr += Resource.IssuedProcessStepFails;
                    }
                    else if (e.MsgType == NetEvent.type.SendStartFailed_StartBackCmd)
                    {
                        strErr += Resource.IssuedAStartCommandFails;
                    }
                    Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Err, strErr);
                }

            };
        }

        private static void OnSendStartSuccess(NetEvent e)
        {
            // Msg2 must be a non-empty channel list; otherwise the event is ignored.
            List<Channel> listchl = e.Msg2 as List<Channel>;
            if (listchl == null) { return; }
            if (listchl.Count <= 0) { return; }

            // The fixture is found from the first channel's unit and channel alone; the rest of
            // the list is not consulted.
            int nFixtureID = DFPMore.FindFixID(e.DevID, listchl[0].UnitID, listchl[0].ChlID);
            // The returned fixture ID is 1-based, so values of 0 or less, or above the list count,
            // are rejected before indexing with ID minus 1.
            if (nFixtureID <= 0 || nFixtureID > _listFistureStatusPlus.Count) { return; }
            FixStatusPlus fix = _listFistureStatusPlus[nFixtureID-1];
            if (fix.DicStartFlag.ContainsKey(e.DevID))
            {
                // Setting the flag suppresses later start-failure tips for this device on this
                // fixture.
                fix.DicStartFlag[e.DevID] = true;
            }

            LogFile.LogHit(string.Format("收到启动确认指令：设备号{0}，单元号{1},夹具号{2}", e.DevID, listchl[0].UnitID,nFixtureID));
        }



    }
}
