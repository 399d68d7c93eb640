/*
 * Sends calibration commands to devices through network clients and turns each request into a
 * blocking call that returns an ack or nack reply. Every public command passes a send delegate to
 * PerformCmd. PerformCmd takes a command ID and a lock from _caliLockManagement, stamps the
 * outgoing CailMessage with the task ID and that command ID, sends it through the client chosen by
 * the device's server IP, and then waits on the lock. Replies arrive on _client_OnLineMsg, which
 * records ack or nack in _replyManagement under the same command ID and releases the lock. The
 * waiting call then removes the ID and reads the reply back, so both managers are state shared
 * between the sending path and the event path.
 */
using System;
using System.Collections.Generic;
using Network;
using Common;
using Common.Cail;
using DorveMex.Methods;
namespace DorveMex.BLL
{
    /// <summary>
    /// Each instance serves one task ID, and every command method follows the same send-then-wait
    /// pattern through PerformCmd.
    /// </summary>
    public class CaliCommunicateThread
    {
        /// <summary>
        /// Task ID written into every outgoing message; the reply handler drops any message whose
        /// taskID differs, so instances sharing the same clients ignore each other's replies.
        /// </summary>
        private int _nTaskID;
        /// <summary>
        /// Clients that commands are sent through; each command picks one by server IP, and only
        /// clients already in the list at construction get the reply handler attached.
        /// </summary>
        private List<Client> _listClient;
        /// <summary>
        /// Hands out a command ID with its lock for each request; PerformCmd waits on the lock and
        /// the reply handler releases it by command ID.
        /// </summary>
        private CaliLockManagement _caliLockManagement = new CaliLockManagement();
        /// <summary>
        /// Holds the ack/nack result per command ID, written by the reply handler and read by
        /// PerformCmd once the wait ends.
        /// </summary>
        private ReplyManagement _replyManagement = new ReplyManagement();

        /// <summary>
        /// The list is stored by reference and the handler is attached to each client present now,
        /// so replies for this task can reach _client_OnLineMsg.
        /// </summary>
        public CaliCommunicateThread(List<Client> listClient, int taskID)
        {
            _listClient = listClient;
            foreach (var item in _listClient)
            {
                // Without this subscription no reply would ever release a waiting command for this
                // client.
                item.OnLineMsg += _client_OnLineMsg;
            }
            // The task ID is set after the subscriptions, but the handler reads _nTaskID only when
            // a message arrives.
            _nTaskID = taskID;
        }


        /// <summary>
        /// Builds the header that ties a request to its reply: the handler matches on taskID, then
        /// uses cmdID to find the lock and the reply slot.
        /// </summary>
        private CailMessage GetCailMessage(int cmdID)
        {
            return new CailMessage()
            {
                taskID = _nTaskID,
                cmdID = cmdID,
            };
        }

        public CaliChannel GetCailChannel(CailBox box, int nChlID)
        {
            // The caller's channel number is reduced by one before the lookup, so channel 1 is
            // passed to the client's GetCailChannel as 0.
            return CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).GetCailChannel(box, nChlID - 1);
        }

        /// <summary>
        /// Runs one request/reply exchange. For example, if GetCaliLock yields cmdId 7, the message
        /// {taskID, cmdID=7} is sent, and a reply with the same taskID and cmdID 7 makes the
        /// handler store ack or nack under 7 and unlock 7. The wait then ends, 7 is removed, and
        /// GetReply(7, result).reply is returned.
        /// </summary>
        private CailEnum.Reply PerformCmd(Action<CailMessage> actSend)
        {
            int cmdId;
            // The lock and ID are registered before anything is sent, so a reply that arrives
            // quickly can already find cmdId when the handler unlocks it.
            var caliLock = _caliLockManagement.GetCaliLock(out cmdId);
            // With a null delegate nothing is sent, yet the call still waits on the lock and reads
            // a reply for the fresh ID.
            if (actSend != null)
                actSend(GetCailMessage(cmdId));
            // Blocks the calling thread; the value 3000 goes to StartLock, and its bool result
            // goes on to GetReply so the reply lookup knows how the wait ended.
            bool result = caliLock.StartLock(3000);
            // The ID is removed after the wait whatever its result, so a late reply carrying this
            // cmdID finds no registered lock.
            _caliLockManagement.dicCaliLock_RemoveCmdID(cmdId);
            // Only the Reply value is returned; callers that need the received message use the
            // overload below.
            return _replyManagement.GetReply(cmdId, result).reply;
        }

        /// <summary>
        /// Same exchange as the overload above, but it also outputs the CailMessage that GetReply
        /// returns with the reply, which the handler passed to UpdateReply.
        /// </summary>
        private CailEnum.Reply PerformCmd(Action<CailMessage> actSend, out CailMessage cailMsg)
        {
            int cmdId;
            var caliLock = _caliLockManagement.GetCaliLock(out cmdId);
            if (actSend != null)
                actSend(GetCailMessage(cmdId));
            bool result = caliLock.StartLock(3000);
            _caliLockManagement.dicCaliLock_RemoveCmdID(cmdId);
            // Reads the reply once and takes both the message and the ack/nack value from that
            // same result.
            var msg = _replyManagement.GetReply(cmdId, result);
            cailMsg = msg.cailMessage;
            return msg.reply;
        }

        /// <summary>
        /// 询问车间机器是否占用
        /// </summary>
        /// <param name="dev"></param>
        /// <returns></returns>
        public CailEnum.Reply ZWJCheckWork(Device dev)
        {
            // Addresses the device directly by its type and ID rather than through a box, and
            // picks the client from the device's own SvrIP.
            Action<CailMessage> actSend = (cailMessage) =>
            {
                // The client is looked up inside the delegate, so the lookup runs only after
                // PerformCmd has allocated the command ID.
                CaliMethodsEx.ClientSelect.GetClient(_listClient, dev.SvrIP).CailZWJCheckWork(dev.DevType, dev.DevID, cailMessage);
            };
            return PerformCmd(actSend);
        }

        /// <summary>
        /// 车间机器查询占用
        /// </summary>
        /// <param name="dev"></param>
        /// <returns></returns>
        public CailEnum.Reply ZWJCheckOccupy(Device dev)
        {
            Action<CailMessage> actSend = (cailMessage) =>
            {
                // Like ZWJCheckWork, this works from a bare Device; only the command sent to the
                // client differs.
                CaliMethodsEx.ClientSelect.GetClient(_listClient, dev.SvrIP).CailZWJCheckOccupy(dev.DevType, dev.DevID, cailMessage);
            };
            return PerformCmd(actSend);
        }

        /// <summary>
        /// 车间机器占用/解除占用
        /// </summary>
        /// <param name="box"></param>
        /// <param name="byOccupy"></param>
        /// <param name="subDevChlID"></param>
        /// <returns></returns>
        public CailEnum.Reply ZWJOccupy(CailBox box, byte byOccupy, Dictionary<int, byte> subDevChlID)
        {
            Action<CailMessage> actSend = (cailMessage) =>
            {
                // The occupy flag and the sub-device channel map go to the client unchanged; the
                // target client comes from box.dev.SvrIP while type and ID come from the box
                // itself.
                CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).CailZWJOccupy(box.DevType, box.DevID, byOccupy, subDevChlID, cailMessage);
            };
            return PerformCmd(actSend);
        }

        /// <summary>
        /// 连接下位机
        /// </summary>
        /// <param name="box"></param>
        /// <returns></returns>
        public CailEnum.Reply GetXWJConnect(CailBox box)
        {
            Action<CailMessage> actSend = (cailMessage) =>
            {
                // From here on, commands also carry box.xwjID to address the lower unit behind the
                // device.
                CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).SendCaliXWJConnect(box.DevType, box.DevID, box.xwjID, cailMessage);
            };
            return PerformCmd(actSend);
        }

        /// <summary>
        /// Sends the carton number for the lower unit and returns only whether an ack or nack came
        /// back.
        /// </summary>
        public CailEnum.Reply SetCartonNo(CailBox box, int byCartonID)
        {
            Action<CailMessage> actSend = (cailMessage) =>
            {
                CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).SendCaliSetCartonNo(box.DevType, box.DevID, box.xwjID, byCartonID, cailMessage);
            };
            return PerformCmd(actSend);
        }

        /// <summary>
        /// Asks for base information, but this overload returns only the ack/nack value, not the
        /// received message.
        /// </summary>
        public CailEnum.Reply GetBaseInfo(CailBox box)
        {
            Action<CailMessage> actSend = (cailMessage) =>
            {
                CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).SendCaliXWJGetBaseInfo(box.DevType, box.DevID, box.xwjID, cailMessage);
            };
            return PerformCmd(actSend);
        }

        /// <summary>
        /// The range index goes to the client as is; no range check is done here.
        /// </summary>
        public CailEnum.Reply GetVoltBaseInfo(CailBox box, byte iRangeIndex)
        {
            Action<CailMessage> actSend = (cailMessage) =>
            {
                CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).SendCaliXWJGetVoltBaseInfo(box.DevType, box.DevID, box.xwjID, iRangeIndex, cailMessage);
            };
            return PerformCmd(actSend);
        }

        /// <summary>
        /// Both limits and the setOrNot flag go through unchanged for the chosen voltage range;
        /// this method does not check that minVal is below maxVal.
        /// </summary>
        public CailEnum.Reply SetVoltMaxMinLimit(CailBox box, double maxVal, double minVal, byte setOrNot, byte iRangeIndex)
        {
            Action<CailMessage> actSend = (cailMessage) =>
            {
                CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).SendCaliXWJSetVoltMaxMinLimit(box.DevType, box.DevID, box.xwjID, maxVal, minVal, setOrNot, iRangeIndex, cailMessage);
            };
            return PerformCmd(actSend);
        }

        /// <summary>
        /// Charge-current counterpart of GetVoltBaseInfo, using the same single exchange per range
        /// index.
        /// </summary>
        public CailEnum.Reply GetChgCurrBaseInfo(CailBox box, byte iRangeIndex)
        {
            Action<CailMessage> actSend = (cailMessage) =>
            {
                CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).SendCaliXWJGetChgCurrBaseInfo(box.DevType, box.DevID, box.xwjID, iRangeIndex, cailMessage);
            };
            return PerformCmd(actSend);
        }

        /// <summary>
        /// Discharge-current counterpart of GetChgCurrBaseInfo.
        /// </summary>
        public CailEnum.Reply GetDisChgCurrBaseInfo(CailBox box, byte iRangeIndex)
        {
            Action<CailMessage> actSend = (cailMessage) =>
            {
                CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).SendCaliXWJGetDisChgCurrBaseInfo(box.DevType, box.DevID, box.xwjID, iRangeIndex, cailMessage);
            };
            return PerformCmd(actSend);
        }

        /// <summary>
        /// Charge-current version of SetVoltMaxMinLimit, with the same parameters forwarded in the
        /// same order.
        /// </summary>
        public CailEnum.Reply SetChgCurrMaxMinLimit(CailBox box, double maxVal, double minVal, byte setOrNot, byte iRangeIndex)
        {
            Action<CailMessage> actSend = (cailMessage) =>
            {
                CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).SendCaliXWJSetChgCurrMaxMinLimit(box.DevType, box.DevID, box.xwjID, maxVal, minVal, setOrNot, iRangeIndex, cailMessage);
            };
            return PerformCmd(actSend);
        }

        /// <summary>
        /// Discharge-current version of SetChgCurrMaxMinLimit.
        /// </summary>
        public CailEnum.Reply SetDisChgCurrMaxMinLimit(CailBox box, double maxVal, double minVal, byte setOrNot, byte iRangeIndex)
        {
            Action<CailMessage> actSend = (cailMessage) =>
            {
                CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).SendCaliXWJSetDisChgCurrMaxMinLimit(box.DevType, box.DevID, box.xwjID, maxVal, minVal, setOrNot, iRangeIndex, cailMessage);
            };
            return PerformCmd(actSend);
        }

        /// <summary>
        /// 查询校准分段
        /// </summary>
        /// <param name="box"></param>
        /// <param name="chlID"></param>
        /// <param name="type">AD 或 DA</param>
        /// <param name="iRangeIndex"></param>
        /// <returns></returns>
        public CailEnum.Reply GetCaliSegment(CailBox box, int chlID, CailEnum.StepADType type, byte iRangeIndex)
        {
            Action<CailMessage> actSend = (cailMessage) =>
            {
                // The channel ID goes to the client as given here, not reduced by one as in
                // GetCailChannel.
                CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).SendCaliXWJGetCaliSegment(box.DevType, box.DevID, box.xwjID, chlID, type, iRangeIndex, cailMessage);
            };
            return PerformCmd(actSend);
        }

        /// <summary>
        /// 电竞仪设置单AD/DA校准数据
        /// </summary>
        /// <param name="box"></param>
        /// <param name="chlID"></param>
        /// <param name="kbTemp"></param>
        /// <param name="IsAD"></param>
        /// <param name="segIndex"></param>
        /// <param name="type"></param>
        /// <param name="isCurrentInfo"></param>
        /// <param name="iRangeIndex"></param>
        /// <returns></returns>
        public CailEnum.Reply SetCaliData(CailBox box, int chlID, Common.Cail.Calculate.KBValue kbTemp, bool IsAD, byte segIndex, byte type, bool isCurrentInfo, byte iRangeIndex)
        {
            Action<CailMessage> actSend = (cailMessage) =>
            {
                // Forwards the KB value together with its segment, AD/DA flag, type and range to
                // the client's SendSendCaliXWJSetCaliData; nothing is converted in this class.
                CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).SendSendCaliXWJSetCaliData(box.DevType, box.DevID, box.xwjID, chlID, kbTemp, IsAD, segIndex, type, isCurrentInfo, iRangeIndex, cailMessage);
            };
            return PerformCmd(actSend);
        }

        /// <summary>
        /// 电竞仪设置基本校准信息
        /// </summary>
        /// <param name="box"></param>
        /// <param name="CaliTime"></param>
        /// <param name="CaliSoftVer"></param>
        /// <param name="ToolSoftVer"></param>
        /// <returns></returns>
        public CailEnum.Reply SetCaliBaseInfo(CailBox box, byte[] CaliTime, uint CaliSoftVer, uint ToolSoftVer, string strCaliPersion)
        {
            Action<CailMessage> actSend = (cailMessage) =>
            {
                // The calibration time bytes and the person string go to the client without any
                // length check here.
                CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).SendCaliXWJSetCaliBaseInfo(box.DevType, box.DevID, box.xwjID, CaliTime, CaliSoftVer, ToolSoftVer, strCaliPersion, cailMessage);
            };
            return PerformCmd(actSend);
        }

        /// <summary>
        /// 电竞仪查询基本校准信息
        /// </summary>
        /// <param name="box"></param>
        /// <returns></returns>
        public CailEnum.Reply GetCaliBaseInfo(CailBox box)
        {
            Action<CailMessage> actSend = (cailMessage) =>
            {
                // Only the ack/nack is returned; no calibration info comes back through this
                // method.
                CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).SendCaliXWJGetCaliBaseInfo(box.DevType, box.DevID, box.xwjID, cailMessage);
            };
            return PerformCmd(actSend);
        }

        /// <summary>
        /// 电竞仪设置电压步骤参数
        /// </summary>
        /// <param name="chlID"></param>
        /// <param name="nRangeIndex"></param>
        /// <param name="SetValue"></param>
        /// <returns></returns>
        public CailEnum.Reply SetStepCV(CailBox box, int chlID, byte nRangeIndex, uint SetValue)
        {
            Action<CailMessage> actSend = (cailMessage) =>
            {
                // SetStepCV, SetStepDV, SetStepCC and SetStepDC differ only in the client method
                // they call; each sends a raw uint set value for one channel and range.
                CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).SendCaliXWJSetStepCV(box.DevType, box.DevID, box.xwjID, chlID, nRangeIndex, SetValue, cailMessage);
            };
            return PerformCmd(actSend);
        }

        /// <summary>
        /// 电竞仪设置电压补偿参数
        /// </summary>
        /// <param name="chlID"></param>
        /// <param name="CurRangeIndex"></param>
        /// <param name="SetValue"></param>
        /// <returns></returns>
        public CailEnum.Reply SetStepDV(CailBox box, int chlID, byte CurRangeIndex, uint SetValue)
        {
            Action<CailMessage> actSend = (cailMessage) =>
            {
                // Takes the current range index, where SetStepCV takes a range index named
                // nRangeIndex.
                CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).SendCaliXWJSetStepDV(box.DevType, box.DevID, box.xwjID, chlID, CurRangeIndex, SetValue, cailMessage);
            };
            return PerformCmd(actSend);
        }
        
        /// <summary>
        /// 电竞仪设置充电电流参数
        /// </summary>
        /// <param name="chlID"></param>
        /// <param name="nRangeIndex"></param>
        /// <param name="SetValue"></param>
        /// <returns></returns>
        public CailEnum.Reply SetStepCC(CailBox box, int chlID, byte nRangeIndex, uint SetValue)
        {
            Action<CailMessage> actSend = (cailMessage) =>
            {
                // Same parameter shape as SetStepCV, sent through the charge-current client
                // method.
                CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).SendCaliXWJSetStepCC(box.DevType, box.DevID, box.xwjID, chlID, nRangeIndex, SetValue, cailMessage);
            };
            return PerformCmd(actSend);
        }
        
        /// <summary>
        /// 电竞仪设置放电电流参数
        /// </summary>
        /// <param name="chlID"></param>
        /// <param name="nRangeIndex"></param>
        /// <param name="SetValue"></param>
        /// <returns></returns>
        public CailEnum.Reply SetStepDC(CailBox box, int chlID, byte nRangeIndex, uint SetValue)
        {
            Action<CailMessage> actSend = (cailMessage) =>
            {
                // Same parameter shape as SetStepCC, sent through the discharge-current client
                // method.
                CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).SendCaliXWJSetStepDC(box.DevType, box.DevID, box.xwjID, chlID, nRangeIndex, SetValue, cailMessage);
            };
            return PerformCmd(actSend);
        }
        
        /// <summary>
        /// 电竞仪获取采样通道ID
        /// </summary>
        /// <param name="box"></param>
        /// <param name="chlID"></param>
        /// <param name="cailMsg"></param>
        /// <returns></returns>
        public CailEnum.Reply GetSampleInfo(CailBox box, int chlID, out CailMessage cailMsg)
        {
            Action<CailMessage> actSend = (cailMessage) =>
           {
               // The argument after chlID is fixed at 0 here rather than left to the caller.
               CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).SendCaliXWJGetSampleInfo(box.DevType, box.DevID, box.xwjID, chlID, 0, cailMessage);
           };
            // Uses the out overload so the caller gets the received message along with the reply
            // value.
            return PerformCmd(actSend, out cailMsg);
        }

        /// <summary>
        /// 电竞仪获取电压电流
        /// </summary>
        /// <param name="box"></param>
        /// <param name="chlID">查询的sampleID</param>
        /// <param name="cailMsg"></param>
        /// <returns></returns>
        public CailEnum.Reply GetVoltCurr(CailBox box, int chlID, byte sampleType, out CailMessage cailMsg)
        {
            Action<CailMessage> actSend = (cailMessage) =>
            {
                // The sample type goes through with the ID, and the out overload returns the
                // received message.
                CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).SendCaliXWJGetVoltCurr(box.DevType, box.DevID, box.xwjID, chlID, sampleType, cailMessage);
            };
            return PerformCmd(actSend, out cailMsg);
        }

        /// <summary>
        /// 电竞仪设置当前校准分段参数
        /// </summary>
        /// <param name="chlID"></param>
        /// <param name="CaliSegmentID"></param>
        /// <param name="CurRangeIndex"></param>
        /// <param name="VolRangeIndex"></param>
        /// <returns></returns>
        public CailEnum.Reply SetCaliSegmen(CailBox box, int chlID, CailEnum.StepADType stCaliType, byte CaliSegmentID, byte CurRangeIndex, byte VolRangeIndex)
        {
            Action<CailMessage> actSend = (cailMessage) =>
            {
                // Sends the segment ID together with both the current and voltage range indexes
                // for one channel and calibration type.
                CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).SendCaliXWJSetCaliSegment(box.DevType, box.DevID, box.xwjID, chlID, stCaliType, CaliSegmentID, CurRangeIndex, VolRangeIndex, cailMessage);
            };
            return PerformCmd(actSend);
        }

        /// <summary>
        /// 电竞仪获取AD/DA校准参数
        /// </summary>
        /// <param name="chlID"></param>
        /// <param name="stCaliType"></param>
        /// <param name="CaliSegmentIndex"></param>
        /// <param name="rangeIndex"></param>
        /// <returns></returns>
        public CailEnum.Reply GetCaliDataKB(CailBox box, int chlID, CailEnum.StepADType stCaliType, byte CaliSegmentIndex, byte rangeIndex)
        {
            Action<CailMessage> actSend = (cailMessage) =>
            {
                // Calls the client's SendCaliXWJGetCaliData; only the ack/nack is returned, not
                // the received message.
                CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).SendCaliXWJGetCaliData(box.DevType, box.DevID, box.xwjID, chlID, stCaliType, CaliSegmentIndex, rangeIndex, cailMessage);
            };
            return PerformCmd(actSend);
        }

        /// <summary>
        /// 关断通道
        /// </summary>
        /// <param name="box"></param>
        /// <param name="chlID"></param>
        /// <returns></returns>
        public CailEnum.Reply SetChannelShut(CailBox box, int chlID)
        {
            Action<CailMessage> actSend = (cailMessage) =>
            {
                // Single exchange for one channel; the result reports only whether an ack or nack
                // arrived.
                CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).SendCaliXWJSetChannelShut(box.DevType, box.DevID, box.xwjID, chlID, cailMessage);
            };
            return PerformCmd(actSend);
        }

        /// <summary>
        /// 电竞仪获取辅助温度值
        /// </summary>
        /// <param name="box"></param>
        /// <param name="chlID"></param>
        /// <param name="cailMsg"></param>
        /// <returns></returns>
        public CailEnum.Reply GetAucChannelValue(CailBox box, int chlID, out CailMessage cailMsg)
        {
            Action<CailMessage> actSend = (cailMessage) =>
            {
                // Uses the out overload so the caller also gets the received message with the
                // auxiliary channel value.
                CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).SendCaliXWJGetAucChannelValue(box.DevType, box.DevID, box.xwjID, chlID, cailMessage);
            };
            return PerformCmd(actSend, out cailMsg);
        }

        /// <summary>
        /// 电竞仪获取温度值
        /// </summary>
        /// <param name="box"></param>
        /// <returns></returns>
        public CailEnum.Reply GetTemperatureValue(CailBox box)
        {
            Action<CailMessage> actSend = (cailMessage) =>
            {
                // Unlike GetAucChannelValue, this returns only the reply value, with no message
                // out parameter.
                CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).SendCaliXWJGetTemperatureValue(box.DevType, box.DevID, box.xwjID, cailMessage);
            };
            return PerformCmd(actSend);
        }
        
        /// <summary>
        /// 电竞仪设置热敏电阻配置信息
        /// </summary>
        /// <param name="box"></param>
        /// <param name="PackageNo"></param>
        /// <param name="SensorType"></param>
        /// <param name="MaxTemprature"></param>
        /// <param name="MinTemprature"></param>
        /// <param name="TempratuACKace"></param>
        /// <returns></returns>
        public CailEnum.Reply SetTresistorTable(CailBox box, byte PackageNo, byte SensorType, short MaxTemprature, short MinTemprature, byte TempratuACKace)
        {
            Action<CailMessage> actSend = (cailMessage) =>
            {
                // The first overload sends the sensor settings: package number, sensor type,
                // temperature limits and the last byte field.
                CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).SendCaliXWJSetTresistorTable(box.DevType, box.DevID, box.xwjID, PackageNo, SensorType, MaxTemprature, MinTemprature, TempratuACKace, cailMessage);
            };
            return PerformCmd(actSend);
        }

        public CailEnum.Reply SetTresistorTable(CailBox box, byte PackageNo, byte SensorType, short Res, int[] Data)
        {
            Action<CailMessage> actSend = (cailMessage) =>
            {
                // The second overload sends a resistance value and an int array under the same
                // package number and sensor type; overload resolution picks the client method by
                // these argument types.
                CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).SendCaliXWJSetTresistorTable(box.DevType, box.DevID, box.xwjID, PackageNo, SensorType, Res, Data, cailMessage);
            };
            return PerformCmd(actSend);
        }

        /// <summary>
        /// 电竞仪查询前操作的返回结果
        /// </summary>
        /// <param name="box"></param>
        /// <returns></returns>
        public CailEnum.Reply GetCheckOperaResult(CailBox box, int chlID = 1)
        {
            Action<CailMessage> actSend = (cailMessage) =>
            {
                // chlID defaults to 1 when the caller leaves it out.
                CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).SendCaliXWJCheckOperaResult(box.DevType, box.DevID, box.xwjID, chlID, cailMessage);
            };
            return PerformCmd(actSend);
        }

        /// <summary>
        /// 电竞仪设置开始校准
        /// </summary>
        /// <param name="box"></param>
        /// <returns></returns>
        public CailEnum.Reply SetBeginCali(CailBox box, int chlID)
        {
            Action<CailMessage> actSend = (cailMessage) =>
            {
                // Sends the begin command for one channel; it forms a pair with SetEndCali, which
                // takes the same arguments.
                CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).SendCaliXWJBeginCali(box.DevType, box.DevID, box.xwjID, chlID, cailMessage);
            };
            return PerformCmd(actSend);
        }

        /// <summary>
        /// 电竞仪设置结束校准
        /// </summary>
        /// <param name="box"></param>
        /// <returns></returns>
        public CailEnum.Reply SetEndCali(CailBox box, int chlID)
        {
            Action<CailMessage> actSend = (cailMessage) =>
            {
                // Counterpart of SetBeginCali, sent for the same box and channel.
                CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).SendCaliXWJEndCali(box.DevType, box.DevID, box.xwjID, chlID, cailMessage);
            };
            return PerformCmd(actSend);
        }

        /// <summary>
        /// Sends the EEPROM init command for the lower unit, with no arguments beyond the box
        /// addressing.
        /// </summary>
        public CailEnum.Reply SetXWJInitEEPROM(CailBox box)
        {
            Action<CailMessage> actSend = (cailMessage) =>
            {
                CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).SendCaliXWJInitEEPROM(box.DevType, box.DevID, box.xwjID, cailMessage);
            };
            return PerformCmd(actSend);
        }

        /// <summary>
        /// 设置辅助温度通道类型（辅助温度2）
        /// </summary>
        /// <param name="box"></param>
        /// <param name="auxTempType"></param>
        public CailEnum.Reply SetAuxTempType(CailBox box, CailEnum.AuxTempType auxTempType)
        {
            Action<CailMessage> actSend = (cailMessage) =>
            {
                // The enum value goes to the client method SendCaliXWJSetTempType as it is.
                CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).SendCaliXWJSetTempType(box.DevType, box.DevID, box.xwjID, auxTempType, cailMessage);
            };
            return PerformCmd(actSend);
        }

        /// <summary>
        /// 设置有效量程数
        /// </summary>
        /// <param name="box"></param>
        /// <param name="VolRangeNum"></param>
        /// <param name="CurRangeNum"></param>
        public CailEnum.Reply SetValidRangeNum(CailBox box, byte VolRangeNum, byte CurRangeNum)
        {
            Action<CailMessage> actSend = (cailMessage) =>
            {
                // Sends the voltage and current range counts together in one command.
                CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).SendCaliXWJSetValidRangeNum(box.DevType, box.DevID, box.xwjID, VolRangeNum, CurRangeNum, cailMessage);
            };
            return PerformCmd(actSend);
        }

        /// <summary>
        /// 车间多表配置信息
        /// </summary>
        /// <param name="readOrSet">0-查询，1-设置</param>
        /// <param name="btSampleRate">采样率，0-低，1-中，2-高</param>
        /// <param name="btCVDSupport">是否支持CVD</param>
        /// <param name="btLogicChlNum">逻辑通道数</param>
        /// <param name="btLogicStart">逻辑通道起始号</param>
        /// <param name="btDesignChlNum">设计通道总数</param>
        /// <returns></returns>
        public CailEnum.Reply SetMultimeterDevConfig(CailBox box, byte readOrSet, byte btSampleRate = 0, byte btCVDSupport = 0, byte btLogicChlNum = 0, byte btLogicStart = 0, byte btDesignChlNum = 0)
        {
            Action<CailMessage> actSend = (cailMessage) =>
            {
                // Unlike the other commands, the whole box is passed along and cailMessage comes
                // before the config bytes; the defaults of 0 are sent when the caller leaves them
                // out.
                CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).SendCaliXWJSetDevConfig(box.DevType, box.DevID, box.xwjID, readOrSet, box, cailMessage, btSampleRate, btCVDSupport, btLogicChlNum, btLogicStart, btDesignChlNum);
            };
            return PerformCmd(actSend);
        }

        /// <summary>
        /// 查询辅助固定信息（MAC地址，ROM_ID,唯一位置）
        /// </summary>
        /// <param name="box"></param>
        /// <param name="InfoType"></param>
        /// <returns></returns>
        public CailEnum.Reply GetFixInfo(CailBox box, CailEnum.eGetFixInfo InfoType)
        {
            Action<CailMessage> actSend = (cailMessage) =>
            {
                // The info type enum selects what the client asks for; only the ack/nack comes
                // back here.
                CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).SendCaliXWJGetFixInfo(box.DevType, box.DevID, box.xwjID, InfoType, cailMessage);
            };
            return PerformCmd(actSend);
        }

        /// <summary>
        /// 控制控制板的上下电
        /// </summary>
        /// <param name="box"></param>
        /// <param name="LayerID"></param>
        /// <param name="plantPos"></param>
        /// <param name="bPower"></param>
        /// <returns></returns>
        public CailEnum.Reply GetCtrlPower(CailBox box,byte LayerID, byte plantPos, bool bPower)
        {
            Action<CailMessage> actSend = (cailMessage) =>
            {
                // Despite its name, this sends a power on/off command for the board at the given
                // layer and position through SendSendCaliXWJCtrlPower.
                CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).SendSendCaliXWJCtrlPower(box.DevType, box.DevID, box.xwjID, LayerID, plantPos, bPower, cailMessage);
            };
            return PerformCmd(actSend);
        }

        /// <summary>
        /// 查询辅助温度和压力测试偏差值
        /// </summary>
        /// <param name="box"></param>
        /// <param name="cmdType"></param>
        /// <returns></returns>
        public CailEnum.Reply GetAuxTempOffsetOrPresure(CailBox box,CailEnum.GetOrSetPresureOrTemp cmdType)
        {
            Action<CailMessage> actSend = (cailMessage) =>
            {
                // Calls the client method with no offset array; SetAuxTempOffset uses another
                // overload of the same method.
                CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).SendCaliXWGetAuxTempOffsetOrPresure(box.DevType, box.DevID, box.xwjID, cmdType, cailMessage);
            };
            return PerformCmd(actSend);
        }

        /// <summary>
        /// 设置辅助温度偏差值
        /// </summary>
        /// <param name="box"></param>
        /// <param name="arrayChnlOffset"></param>
        /// <returns></returns>
        public CailEnum.Reply SetAuxTempOffset(CailBox box, short[] arrayChnlOffset)
        {
            Action<CailMessage> actSend = (cailMessage) =>
            {
                // The command type is fixed to SetTemp, and the offset array is passed so the
                // overload that sends offsets is chosen.
                CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).SendCaliXWGetAuxTempOffsetOrPresure(box.DevType, box.DevID, box.xwjID, CailEnum.GetOrSetPresureOrTemp.SetTemp, arrayChnlOffset, cailMessage);
            };
            return PerformCmd(actSend);
        }

        /// <summary>
        /// 查询设备特殊功能
        /// </summary>
        /// <param name="box"></param>
        /// <returns></returns>
        public CailEnum.Reply GetPeculiarFunction(CailBox box)
        {
            Action<CailMessage> actSend = (cailMessage) =>
            {
                // Sends a query with box addressing only and returns whether an ack or nack
                // arrived.
                CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).SendCaliXWJPeculiarFunction(box.DevType, box.DevID, box.xwjID, cailMessage);
            };
            return PerformCmd(actSend);
        }

        public CailEnum.Reply SetToolMode(CailBox box, int chlID, byte calmode, byte nRangeIndex)
        {
            Action<CailMessage> actSend = (cailMessage) =>
            {
                // Forwards the mode byte and range index for one channel without checking them
                // here.
                CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).SendCaliXWJSetToolMode(box.DevType, box.DevID, box.xwjID, chlID, calmode, nRangeIndex, cailMessage);
            };
            return PerformCmd(actSend);
        }

        public CailEnum.Reply SetToolOutPutVoltage(CailBox box, int chlID, double Voltage, byte PwrSrcType)
        {
            Action<CailMessage> actSend = (cailMessage) =>
            {
                // The voltage goes on as a double together with the power source type byte.
                CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).SendCaliXWJSetToolOutPutVoltage(box.DevType, box.DevID, box.xwjID, chlID, Voltage, PwrSrcType, cailMessage);
            };
            return PerformCmd(actSend);
        }

        /// <summary>
        /// 电竞仪获取电压、电流值和状态
        /// </summary>
        /// <param name="box"></param>
        /// <param name="cailMsg"></param>
        /// <returns></returns>
        public CailEnum.Reply GetMeterValue(CailBox box, out CailMessage cailMsg)
        {
            Action<CailMessage> actSend = (cailMessage) =>
            {
                // Out overload, so the caller gets the received message with the voltage, current
                // and status.
                CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).SendCaliXWJGetMeterValue(box.DevType, box.DevID, box.xwjID, cailMessage);
            };
            return PerformCmd(actSend, out cailMsg);
        }


        /// <summary>
        /// 获取带载阻抗测试的电阻值
        /// </summary>
        /// <returns></returns>
        public CailEnum.Reply GetResisValue(CailBox box, byte iRangeIndex)
        {
            Action<CailMessage> actSend = (cailMessage) =>
              {
                  // Returns only the ack/nack value, not the received message.
                  CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).SendCaliXWJGetResisValue(box.DevType, box.DevID, box.xwjID, iRangeIndex, cailMessage);
              };
            return PerformCmd(actSend);
        }

        /// <summary>
        /// 阻抗校准设置电阻值
        /// </summary>
        /// <returns></returns>
        public CailEnum.Reply SetResisValue(CailBox box, byte iRangeIndex, double dImpedance)
        {
            Action<CailMessage> actSend = (cailMessage) =>
              {
                  // The impedance is sent as a double for the given range index.
                  CaliMethodsEx.ClientSelect.GetClient(_listClient, box.dev.SvrIP).SendCaliXWJSetResisValue(box.DevType, box.DevID, box.xwjID, iRangeIndex, dImpedance, cailMessage);
              };
            return PerformCmd(actSend);
        }
        #region 事件处理

        /// <summary>
        /// Runs for every message on any subscribed client and completes the waiting PerformCmd
        /// whose command ID matches.
        /// </summary>
        void _client_OnLineMsg(NetEvent e)
        {
            // Messages that are not a CailMessage are ignored.
            var msg = e.Msg1 as CailMessage;
            if (msg == null)
                return;

            // Replies stamped with another task ID belong to another instance and must not release
            // this instance's locks.
            if (msg.taskID != _nTaskID)
                return;
            // The two sides are cast to int, so the check compares numeric values; RevOk is stored
            // as ack and RevError as nack.
            if ((int)e.MsgType == (int)NetMsgType.RevOk)
            {
                _replyManagement.UpdateReply(msg.cmdID, CailEnum.Reply.ack, msg);
            }
            else if ((int)e.MsgType == (int)NetMsgType.RevError)
            {
                _replyManagement.UpdateReply(msg.cmdID, CailEnum.Reply.nack, msg);
            }
            else
            {
                // Any other message type returns before the unlock, so the waiting command keeps
                // waiting.
                return;
            }

            // The reply is stored before the unlock, so the woken PerformCmd already finds it when
            // it calls GetReply.
            _caliLockManagement.CaliCmdThread_UnLock(msg.cmdID);
        }
        #endregion

    }
}
