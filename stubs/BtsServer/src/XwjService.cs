// Stands in for the BtsServer service's relay to the calibration boards (XWJ messages in a relay
// frame, type 0x01): the board answers in a relay reply (0x81) with the command it was sent. Served:
// start and end of calibration, the four set-step commands (CV, DV, CC, DC; the value set is kept for
// the channel), shutting a channel (its step is dropped) and the channel's sample (GetSampleInfo,
// GetVoltCurr), which reads back the value set: a voltage step reads its value as the voltage, a
// charge current step as the current, a discharge current step as the current below zero; K/B sets
// written (kept by channel, type, ranges and segment) with the check of the last operation, the
// board's calibration information written and read back, and what the board tells of itself as it
// comes online (connect, base information: its 8 channels and one range of each kind, the 5 V voltage
// range and the 10 A charge and discharge ranges the device list gives). Steps set and K/B sets written
// are logged. Other board commands are not served.
using System;
using System.Collections.Generic;
using Common.Cail;

namespace BtsServer
{
    public static partial class XwjService
    {
        /// <summary>
        /// The board's voltage range (V) and charge and discharge current range (A), as the device list
        /// gives them.
        /// </summary>
        public const int VoltRange = 5;

        public const int CurrRange = 10;

        /// <summary>
        /// The relay reply to a relay request frame (null: not served).
        /// </summary>
        public static CaliBasePacketResp Handle(SimDevice dev, byte[] request)
        {
            int nBody = CaliZWJPacket.HeaderSize;
            int nLen = request.Length - CaliZWJPacket.CrcSize - nBody;
            if (nLen < CaliXWJPacket.MaxMsgSize)
            {
                return null;
            }
            byte[] msg = new byte[nLen];
            System.Array.Copy(request, nBody, msg, 0, nLen);
            CaliXWJPacket head = new CaliXWJPacket(0);
            if (head.Decode(msg) < 0)
            {
                return null;
            }
            string key = head.BoardAddr + "-" + head.ChannelAddr;
            CaliXWJPacket answer;
            switch ((CailEnum.CaliXWJPacketType)head.XwjCmdID)
            {
                case CailEnum.CaliXWJPacketType.CALI_XWJ_BeginCali:
                    answer = new CaliXWJBeginCaliResp();
                    break;
                case CailEnum.CaliXWJPacketType.CALI_XWJ_EndCali:
                    answer = new CaliXWJEndCaliResp();
                    break;
                case CailEnum.CaliXWJPacketType.CALI_XWJ_SetStepCVReq:
                case CailEnum.CaliXWJPacketType.CALI_XWJ_SetStepDVReq:
                case CailEnum.CaliXWJPacketType.CALI_XWJ_SetStepCCReq:
                case CailEnum.CaliXWJPacketType.CALI_XWJ_SetStepDCReq:
                    {
                        // The four set-step requests share one layout (range, value, range chosen).
                        CaliXWJSetStepCV step = new CaliXWJSetStepCV();
                        if (step.Decode(msg) < 0)
                        {
                            return null;
                        }
                        dev.CaliSteps[key] = new SimDevice.CaliStep { Cmd = head.XwjCmdID, Value = step.SetValue };
                        Log("calibration {0}: {1} step set to code {2}", key, StepKind(head.XwjCmdID), step.SetValue);
                        answer = new CaliXWJSetStepCVResp();
                        break;
                    }
                case CailEnum.CaliXWJPacketType.CALI_XWJ_SetChannelShut:
                    dev.CaliSteps.Remove(key);
                    answer = new CaliXWJSetChannelShutResp();
                    break;
                case CailEnum.CaliXWJPacketType.CALI_XWJ_GetSampleInfo:
                    {
                        int volt, curr;
                        Reading(dev, key, out volt, out curr);
                        answer = new CaliXWJGetSampleInfoResp { VolValue = volt, CurValue = curr };
                        break;
                    }
                case CailEnum.CaliXWJPacketType.CALI_XWJ_GetVoltCurr:
                    {
                        int volt, curr;
                        Reading(dev, key, out volt, out curr);
                        answer = new CaliXWJGetVoltCurrResp { VolValue = volt, CurrValue = curr };
                        break;
                    }
                case CailEnum.CaliXWJPacketType.CALI_XWJ_SetCaliData:
                    {
                        CaliXWJSetCaliData kb = new CaliXWJSetCaliData();
                        if (kb.Decode(msg) < 0)
                        {
                            return null;
                        }
                        Dictionary<string, CaliXWJSetCaliData> sets;
                        if (!dev.CaliData.TryGetValue(key, out sets))
                        {
                            sets = new Dictionary<string, CaliXWJSetCaliData>();
                            dev.CaliData[key] = sets;
                        }
                        sets[kb.CaliType + "-" + kb.CurRangeType + "-" + kb.VolRangeType + "-" + kb.CaliPlace1] = kb;
                        Log("calibration {0}: K/B written, type {1}, current range {2}, voltage range {3}, segment {4}: K {5}, B {6}, points {7}-{8}",
                            key, kb.CaliType, kb.CurRangeType, kb.VolRangeType, kb.CaliPlace1, kb.KValue, kb.BValue, kb.LowPoint, kb.HighPoint);
                        answer = new CaliXWJSetCaliDataResp();
                        break;
                    }
                case CailEnum.CaliXWJPacketType.CALI_XWJ_CheckOperaResult:
                    // Every operation served is carried out at once, so the last one has succeeded.
                    answer = new CaliXWJCheckOperaResultResp();
                    break;
                case CailEnum.CaliXWJPacketType.CALI_XWJ_SetCaliBaseInfo:
                    {
                        CaliXWJSetCaliBaseInfo info = new CaliXWJSetCaliBaseInfo();
                        if (info.Decode(msg) < 0)
                        {
                            return null;
                        }
                        dev.CaliBaseInfo[head.BoardAddr] = info;
                        answer = new CaliXWJSetCaliBaseInfoResp();
                        break;
                    }
                case CailEnum.CaliXWJPacketType.CALI_XWJ_GetCaliBaseInfo:
                    {
                        CaliXWJSetCaliBaseInfo info;
                        CaliXWJGetCaliBaseInfoResp read = new CaliXWJGetCaliBaseInfoResp();
                        if (dev.CaliBaseInfo.TryGetValue(head.BoardAddr, out info))
                        {
                            read.CaliDateTime = info.CaliDateTime;
                            read.CaliSoftVer = info.CaliSoftVer;
                            read.CaliToolSoftVer = info.CaliToolSoftVer;
                            read.CaliPersion = info.CaliPersion;
                        }
                        answer = read;
                        break;
                    }
                case CailEnum.CaliXWJPacketType.CALI_XWJ_ConnectReq:
                    answer = new CaliXWJConnectResp();
                    break;
                case CailEnum.CaliXWJPacketType.CALI_XWJ_GetBaseInfo:
                    answer = new CaliXWJGetBaseInfoResp
                    {
                        BoardNo = head.BoardAddr,
                        LogicChannelNum = SimDevice.ChannelsPerUnit,
                        VoltRangeNum = 1,
                        CurrRangeNum = 1,
                    };
                    break;
                case CailEnum.CaliXWJPacketType.CALI_XWJ_GetVoltBaseInfo:
                    answer = new CaliXWJGetVoltBaseInfoResp { maxLimit = VoltRange };
                    break;
                case CailEnum.CaliXWJPacketType.CALI_XWJ_GetChgCurrBaseInfo:
                    answer = new CaliXWJGetChgCurrBaseInfoResp { maxLimit = CurrRange };
                    break;
                case CailEnum.CaliXWJPacketType.CALI_XWJ_GetDisChgCurrBaseInfo:
                    answer = new CaliXWJGetDisChgCurrBaseInfoResp { maxLimit = CurrRange };
                    break;
                default:
                    answer = HandleMore(dev, head, msg, key);
                    if (answer == null)
                    {
                        return null;
                    }
                    break;
            }
            answer.BoardAddr = head.BoardAddr;
            answer.ChannelAddr = head.ChannelAddr;
            answer.XwjCmdID = head.XwjCmdID;
            CaliPacketZWJMsgTransmitResp resp = new CaliPacketZWJMsgTransmitResp();
            resp.SetXWJMsg(answer);
            return resp;
        }

        private static void Log(string format, params object[] args)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff ") + string.Format(format, args));
        }

        private static string StepKind(byte cmd)
        {
            switch ((CailEnum.CaliXWJPacketType)cmd)
            {
                case CailEnum.CaliXWJPacketType.CALI_XWJ_SetStepCVReq:
                    return "CV";
                case CailEnum.CaliXWJPacketType.CALI_XWJ_SetStepDVReq:
                    return "DV";
                case CailEnum.CaliXWJPacketType.CALI_XWJ_SetStepCCReq:
                    return "CC";
                default:
                    return "DC";
            }
        }

        /// <summary>
        /// What the channel reads: the value of the step set on it (none: 0 and 0).
        /// </summary>
        private static void Reading(SimDevice dev, string key, out int volt, out int curr)
        {
            volt = 0;
            curr = 0;
            SimDevice.CaliStep step;
            if (!dev.CaliSteps.TryGetValue(key, out step))
            {
                return;
            }
            switch ((CailEnum.CaliXWJPacketType)step.Cmd)
            {
                case CailEnum.CaliXWJPacketType.CALI_XWJ_SetStepCVReq:
                case CailEnum.CaliXWJPacketType.CALI_XWJ_SetStepDVReq:
                    volt = (int)step.Value;
                    break;
                case CailEnum.CaliXWJPacketType.CALI_XWJ_SetStepCCReq:
                    curr = (int)step.Value;
                    break;
                default:
                    curr = -(int)step.Value;
                    break;
            }
        }
    }
}
