/*
 * Decodes calibration replies carried inside a CaliPacketZWJMsgTransmitResp and records what they
 * report, and also runs the client's login and server-version handshake. Each On...Resp handler
 * decodes the inner buffer into its own response type and sets respMain.cailResult from the Result
 * code. On success it copies fields into the CailBox found by device type, device id and board
 * address, or into the pending CailMessage from GetCailMessage. Several handlers index box arrays
 * by the message's nRangeIndex, so the matching request must carry a usable range index.
 * OnConnectResp builds box.strVerStr and OnGetBaseInfoResp later prefixes it, so the order of
 * those two replies shapes the final string, while login runs SendLogin, OnRespSendLogin, then
 * OnGetSvrVersion.
 */
using Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Common.Cail;
using NetworkBase;

namespace Network
{
    public partial class Client : OnLineEx
    {
        #region 处理校准返回
        /// <summary>
        /// Handles a resistance reading; only Result 0 is success, after which the value goes to
        /// the box named by the reply's board address, stored in a way chosen by the tool's kind.
        /// </summary>
        unsafe void OnGetResisValueResp(CaliPacketZWJMsgTransmitResp respZwj, Client.CaliResult respMain)
        {
            CaliXWJGetResisValueResp resp = new CaliXWJGetResisValueResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = resp.Result == 0;
            if (respMain.cailResult == false)
            {
                return;
            }
            CailMessage msg = GetCailMessage(respMain);
            CailBox box = GetCailBox((DevType.type)respMain.DevType, respMain.DevID, resp.BoardAddr);
            // GetBytes followed by ToSingle at offset 0 reads the first four bytes of ResisValue
            // as a float, keeping its bit pattern instead of converting its number, and the result
            // is then converted to base units as ohms.
            double val = SystemUnit.ToBaseValue(BitConverter.ToSingle(BitConverter.GetBytes(resp.ResisValue), 0), Common.Unit.UnitIndex.UNIT_OHM);
            if (Calculate.BoxCalc.IsTemperatureTool(box))
            {
    
            }
            else if (Calculate.BoxCalc.IsMultRangeTool(box))
            {
                // Without a pending message there is no range index to file the value under, so
                // the reading is dropped while cailResult stays true.
                if (msg == null)
                {   //配置时不存消息
                    return;
                }
                // SplitFlowList is written only for indexes 0 to 5; any other index drops the
                // reading silently.
                if (msg.nRangeIndex < 0 || msg.nRangeIndex >= 6)
                {
                    return;
                }
                box.SplitFlowList[msg.nRangeIndex] = val;
            }
            else
            {
                // Single-range tools store the base value scaled down by 100000, e.g. 250000
                // becomes a SplitFlow of 2.5.
                val /= 100000;
                box.SplitFlow = val;
            }
        }
        /// <summary>
        /// Result 254 or 255 marks failure and every other code is success; the single RealValue is
        /// stored both as voltage and as current in base units, so the caller reads whichever field
        /// applies.
        /// </summary>
        unsafe void OnGetMeterValueResp(CaliPacketZWJMsgTransmitResp respZwj, Client.CaliResult respMain)
        {
            CaliXWJGetMeterValueResp resp = new CaliXWJGetMeterValueResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = (resp.Result == 254 || resp.Result == 255) ? false : true;
            if (respMain.cailResult == true)
            {
                CailMessage cailMsg = GetCailMessage(respMain);
                cailMsg.VolValue = SystemUnit.ToBaseValue((float)(resp.RealValue), Common.Unit.UnitIndex.UNIT_DV);
                cailMsg.CurrValue = SystemUnit.ToBaseValue((float)(resp.RealValue), Common.Unit.UnitIndex.UNIT_DC);
            }
        }
        /// <summary>
        /// Result 0 or 3 counts as success; nothing else is read from this reply.
        /// </summary>
        unsafe void OnSetToolOutPutVoltageResp(CaliPacketZWJMsgTransmitResp respZwj, Client.CaliResult respMain)
        {
            CaliXWJSetToolOutPutVoltageResp resp = new CaliXWJSetToolOutPutVoltageResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = (resp.Result == 0) || (resp.Result == 3);
        }
        /// <summary>
        /// Same success rule as the output voltage reply: Result 0 or 3.
        /// </summary>
        unsafe void OnSetToolModeResp(CaliPacketZWJMsgTransmitResp respZwj, Client.CaliResult respMain)
        {
            CaliXWJSetToolModeResp resp = new CaliXWJSetToolModeResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = (resp.Result == 0) || (resp.Result == 3);
        }
        /// <summary>
        /// On Result 0, copies the tool's capability flags from the reply onto the box.
        /// </summary>
        unsafe void OnPeculiarFunctionResp(CaliPacketZWJMsgTransmitResp respZwj, Client.CaliResult respMain)
        {
            CaliXWJPeculiarFunctionResp resp = new CaliXWJPeculiarFunctionResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = resp.Result == 0;
            if (respMain.cailResult == false)
            {
                return;
            }
            CailBox box = GetCailBox((DevType.type)respMain.DevType, respMain.DevID, resp.BoardAddr);
            // Temperature boxes take only the 24-bit compatibility flag and keep their other
            // capability fields unchanged.
            if (box.boxType == CailEnum.BoxType.TYPE_Temperature)
            {
                box.HighPrecision_24_Compatibility = resp.HighPrecision_24_CompatibilityPrecision;
                return;
            }
            box.HighPrecVer = resp.HighPrecision;
            box.SupportRev = resp.ReversedVolt;
            box.ToolSupportSpecPower = resp.SpecVoltSource;
            box.HighPrecision_24 = resp.HighPrecision_24;
            box.DVCopyCV = resp.DVCopyCV;
            box.DCCopyCC = resp.DCCopyCC;
            box.ReducedXwjDateContent = resp.ReducedXwjDateContent;
            box.HighPrecision_24_Compatibility = resp.HighPrecision_24_CompatibilityPrecision;
        }
        /// <summary>
        /// Only Result 0 is success; the box is not touched.
        /// </summary>
        unsafe void OnCtrlPowerResp(CaliPacketZWJMsgTransmitResp respZwj, Client.CaliResult respMain)
        {
            CaliXWJCtrlPowerResp resp = new CaliXWJCtrlPowerResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = resp.Result == 0;
        }
        /// <summary>
        /// Fills identity details on the box; which group is written depends on infoType, and an
        /// infoType matching none of the three cases leaves the box unchanged while cailResult
        /// stays true.
        /// </summary>
        unsafe void OnGetFixInfoResp(CaliPacketZWJMsgTransmitResp respZwj, Client.CaliResult respMain)
        {
            CaliXWJGetFixInfoResp resp = new CaliXWJGetFixInfoResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = resp.Result == 0;
            if (respMain.cailResult == false)
            {
                return;
            }
            CailBox box = GetCailBox((DevType.type)respMain.DevType, respMain.DevID, resp.BoardAddr);

            switch (resp.infoType)
            {
                case (ushort)CailEnum.eGetFixInfo.GetFixInfo_GUID:
                    box.UniqueGUID = resp.GuidCode;
                    box.GUIDDate = resp.GUIDDate;
                    break;
                case (ushort)CailEnum.eGetFixInfo.GetFixInfo_PSN:
                    box.PSN = resp.PSN;
                    box.PSNDate = resp.PSNDate;
                    box.EfectiveDate = resp.efectiveDate;
                    box.Never = resp.Never;
                    box.FuncSet = resp.funcSet;
                    break;
                case (ushort)CailEnum.eGetFixInfo.GetFixInfo_CPN:
                    box.CPN = resp.CPN;
                    box.CPNDate = resp.CPN_PSN_Date;
                    box.FirstCaliTime = resp.firstCaliTime;
                    break;
            }
        }
        /// <summary>
        /// Accepts Result 0, or Result 3 only when readOrSet is 1; any other case returns before
        /// the box is looked up.
        /// </summary>
        unsafe void OnSetDevConfigResp(CaliPacketZWJMsgTransmitResp respZwj, Client.CaliResult respMain)
        {
            CaliXWJSetDevConfigResp resp = new CaliXWJSetDevConfigResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = resp.Result == 0 || (resp.Result == 3 && resp.readOrSet == 1);
            if (respMain.cailResult == false)
            {
                return;
            }
            CailBox box = GetCailBox((DevType.type)respMain.DevType, respMain.DevID, resp.BoardAddr);
            // With readOrSet 0, only meter boxes take range, precision, sample type and resistance
            // from the reply.
            if (resp.readOrSet == 0)
            {
                if (box.boxType == CailEnum.BoxType.TYPE_Meter)
                {
                    box.MeterVoltRange = resp.MultimeterVoltRange;
                    box.MeterVoltPrecision = resp.MultimeterVoltPrecision;

                    box.MeterCurrRange = resp.MultimeterCurrRange;
                    box.MeterCurrPrecision = resp.MultimeterCurrPrecision;

                    // The resistance lands in SplitFlow as base ohms with no scaling, unlike the
                    // single-range resistance reply, which divides by 100000 first.
                    box.SplitFlow = SystemUnit.ToBaseValue((float)(resp.ResistanceValue), Common.Unit.UnitIndex.UNIT_OHM);
                    box.MeterSampleType = resp.XWJSampleType;
                }
            }
            else   //复位
            {
                if (resp.readOrSet == 1)
                {

                }
            }
            // Board boxes copy sample rate and channel layout whatever readOrSet is, once the
            // result check has passed.
            if (box.boxType == CailEnum.BoxType.TYPE_Board)
            {
                box.SampleRate = (CailEnum.eSampRType)resp.SampleRate;
                box.ByteDVSupport = resp.CVDSupport;
                box.LogicStart = (int)resp.LogicStart;
                box.btLogicChlNum = resp.LogicChlNum;
                box.DesignChlNum = resp.DesignChlNum;
            }
        }
        /// <summary>
        /// Begin and end of calibration share one reply type; Result 0 or 3 is success.
        /// </summary>
        unsafe void OnStartOrEndCaliResp(CaliPacketZWJMsgTransmitResp respZwj, Client.CaliResult respMain)
        {
            CaliXWJBeginCaliResp resp = new CaliXWJBeginCaliResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = (resp.Result == 0) || (resp.Result == 3);
        }
        unsafe void OnCheckOperaResultResp(CaliPacketZWJMsgTransmitResp respZwj, Client.CaliResult respMain)
        {
            CaliXWJCheckOperaResultResp resp = new CaliXWJCheckOperaResultResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = resp.Result == 0;
        }
        /// <summary>
        /// Stores one range's temperature limits at the pending message's range index; with no
        /// pending message it returns while cailResult stays true.
        /// </summary>
        unsafe void OnGetTemperatureValueResp(CaliPacketZWJMsgTransmitResp respZwj, Client.CaliResult respMain)
        {
            CaliXWJGetTemperatureValueResp resp = new CaliXWJGetTemperatureValueResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = resp.Result == 0;
            if (respMain.cailResult == false)
            {
                return;
            }
            CailBox box = GetCailBox((DevType.type)respMain.DevType, respMain.DevID, resp.BoardAddr);
            CailMessage cailMsg = GetCailMessage(respMain);
            if (cailMsg == null)
            {
                return;
            }
            box.TempRangeHigh[cailMsg.nRangeIndex] = SystemUnit.ToBaseValue((float)resp.MaxTemperatureLimit, Common.Unit.UnitIndex.UNIT_DEGREE);
            box.TempRangeLow[cailMsg.nRangeIndex] = SystemUnit.ToBaseValue((float)resp.MinTemperatureLimit, Common.Unit.UnitIndex.UNIT_DEGREE);
            box.TempPrecision[cailMsg.nRangeIndex] = resp.TemperaturePrecision;
            // TempType is a single field on the box, so the last range reply received sets it for
            // all ranges.
            box.TempType = (CailEnum.AuxTempType)resp.TemperatureType;
        }
        /// <summary>
        /// Voltage is converted to base units, while the temperature is stored as received with no
        /// unit conversion.
        /// </summary>
        unsafe void OnGetAucChannelValueResp(CaliPacketZWJMsgTransmitResp respZwj, Client.CaliResult respMain)
        {
            CaliXWJGetAucChannelValueResp resp = new CaliXWJGetAucChannelValueResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = (resp.Result == 0);
            if (respMain.cailResult == true)
            {
                CailMessage cailMsg = GetCailMessage(respMain);
                cailMsg.VolValue = SystemUnit.ToBaseValue((float)(resp.VolValue), Common.Unit.UnitIndex.UNIT_DV);
                cailMsg.TempValue = resp.TempValue;
            }
        }
        unsafe void OnSetChannelShutResp(CaliPacketZWJMsgTransmitResp respZwj, Client.CaliResult respMain)
        {
            CaliXWJSetChannelShutResp resp = new CaliXWJSetChannelShutResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = (resp.Result == 0);
        }
        /// <summary>
        /// Both readings go to the pending message, not to the box.
        /// </summary>
        unsafe void OnGetVoltCurrResp(CaliPacketZWJMsgTransmitResp respZwj, Client.CaliResult respMain)
        {
            CaliXWJGetVoltCurrResp resp = new CaliXWJGetVoltCurrResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = resp.Result == 0;
            if (respMain.cailResult == true)
            {
                CailMessage cailMsg = GetCailMessage(respMain);
                cailMsg.VolValue = SystemUnit.ToBaseValue((float)(resp.VolValue), Common.Unit.UnitIndex.UNIT_DV);
                cailMsg.CurrValue = SystemUnit.ToBaseValue((float)(resp.CurrValue), Common.Unit.UnitIndex.UNIT_DC);
            }
        }
        /// <summary>
        /// Result 0 or 6 counts as success; the raw Result is copied to the message whatever it is,
        /// so the requester can tell the two accepted codes apart or see a failing code.
        /// </summary>
        unsafe void OnGetSampleInfoResp(CaliPacketZWJMsgTransmitResp respZwj, Client.CaliResult respMain)
        {
            CaliXWJGetSampleInfoResp resp = new CaliXWJGetSampleInfoResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = (resp.Result == 0 || resp.Result == 6);
            CailMessage cailMsg = GetCailMessage(respMain);
            if (cailMsg != null)
            {
                cailMsg.Result = resp.Result;
            }
            if (respMain.cailResult == true && cailMsg != null)
            {
                cailMsg.VolValue = SystemUnit.ToBaseValue((float)(resp.VolValue), Common.Unit.UnitIndex.UNIT_DV);
                cailMsg.CurrValue = SystemUnit.ToBaseValue((float)resp.CurValue, Common.Unit.UnitIndex.UNIT_DC);
            }
        }
        unsafe void OnSetStepResp(CaliPacketZWJMsgTransmitResp respZwj, Client.CaliResult respMain)
        {
            CaliXWJSetStepCVResp resp = new CaliXWJSetStepCVResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = (resp.Result == 0);
        }
        /// <summary>
        /// On Result 0, copies calibration time, software versions, person and coefficient change
        /// time onto the box.
        /// </summary>
        unsafe void OnGetCaliBaseInfoResp(CaliPacketZWJMsgTransmitResp respZwj, Client.CaliResult respMain)
        {
            CaliXWJGetCaliBaseInfoResp resp = new CaliXWJGetCaliBaseInfoResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = resp.Result == 0;
            if (respMain.cailResult == false)
            {
                return;
            }
            CailBox box = GetCailBox((DevType.type)respMain.DevType, respMain.DevID, resp.BoardAddr);
            box.CaliTime = resp.CaliDateTime;
            box.CaliSoftVer = resp.CaliSoftVer;
            box.ToolSoftVer = (int)resp.CaliToolSoftVer;
            // The name bytes are decoded with the platform default encoding and every NUL removed,
            // so a zero-padded buffer yields just the text.
            box.CaliPerson = System.Text.Encoding.Default.GetString(resp.CaliPersion).Replace("\0", "");
            // Byte 5 of the raw inner buffer is checked directly, and when it is zero the decoded
            // name is replaced with "UNKNOWN".
            if (respZwj.GetXwjMsgBuffer()[5] == 0)
            {
                box.CaliPerson = "UNKNOWN";
            }

            box.KBChangeTime = (int)resp.kbChangeTime;
        }
        /// <summary>
        /// Result 0 or 3 is success here and in the calibration data reply below.
        /// </summary>
        unsafe void OnSetCaliBaseInfoResp(CaliPacketZWJMsgTransmitResp respZwj, Client.CaliResult respMain)
        {
            CaliXWJSetCaliBaseInfoResp resp = new CaliXWJSetCaliBaseInfoResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = (resp.Result == 0) || (resp.Result == 3);
        }
        unsafe void OnSetCaliDataResp(CaliPacketZWJMsgTransmitResp respZwj, Client.CaliResult respMain)
        {
            CaliXWJSetCaliDataResp resp = new CaliXWJSetCaliDataResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = (resp.Result == 0) || (resp.Result == 3);
        }
        /// <summary>
        /// Applies the reply's segment count to every logic channel of board or demarcating boxes,
        /// for the range held in the pending message; other box types are left unchanged.
        /// </summary>
        unsafe void OnGetCaliSegmentResp(CaliPacketZWJMsgTransmitResp respZwj, Client.CaliResult respMain)
        {
            CaliXWJGetCaliSegmentResp resp = new CaliXWJGetCaliSegmentResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = resp.Result == 0;
            if (respMain.cailResult == false)
            {
                return;
            }
            CailBox box = GetCailBox((DevType.type)respMain.DevType, respMain.DevID, resp.BoardAddr);
            CailMessage cailMsg = GetCailMessage(respMain);

            if (cailMsg == null)
            {
                return;
            }
            CailEnum.StepADType adType = cailMsg.stepADType;
            if (box.boxType == CailEnum.BoxType.TYPE_Board ||
                box.boxType == CailEnum.BoxType.TYPE_Demarcating)
            {
                // Channels are numbered from 1 here, so loop index i maps to channel i + 1;
                // LogicChannelNum comes from the base-info reply, so with zero channels nothing is
                // set.
                for (int i = 0; i < box.LogicChannelNum; i++)
                {
                    int channel = i + 1;
                    // Voltage step types set voltage segments and current types set current
                    // segments; bipolar and net types skip the channel, and an unlisted type also
                    // does nothing.
                    switch (adType)
                    {
                        case CailEnum.StepADType.StepADType_Volt:
                        case CailEnum.StepADType.StepADType_DC:
                            Calculate.BoxKBCalc.SetChlVoltSeg(box, channel, cailMsg.nRangeIndex, (int)resp.CaliSegment);
                            break;
                        case CailEnum.StepADType.StepADType_Curr:
                        case CailEnum.StepADType.StepADType_CC:
                        case CailEnum.StepADType.StepADType_OverlapCurr:
                        case CailEnum.StepADType.StepADType_ReducedCurr:
                            Calculate.BoxKBCalc.SetChlCurrSeg(box, channel, cailMsg.nRangeIndex, (int)resp.CaliSegment);
                            break;
                        case CailEnum.StepADType.StepADType_BipolarOverlapCurr:   //双向叠加
                        case CailEnum.StepADType.StepADType_BipolarReducedCurr:   //双向消减
                        case CailEnum.StepADType.StepADType_Volt_net:
                        case CailEnum.StepADType.StepADType_Curr_net:
                            continue;
                    }
                }
            }
        }
        /// <summary>
        /// Decodes with the voltage max/min reply type; Result 0 or 3 is success.
        /// </summary>
        unsafe void OnSetMaxMinAck(CaliPacketZWJMsgTransmitResp respZwj, Client.CaliResult respMain)
        {
            CaliXWJSetVoltMaxMinLimitResp resp = new CaliXWJSetVoltMaxMinLimitResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = (resp.Result == 0) || (resp.Result == 3);
        }
        /// <summary>
        /// Discharge current limits pass through GetCurrRange before conversion to base current and
        /// are stored with the precision at the pending message's range index.
        /// </summary>
        unsafe void OnGetDisChgCurrBaseInfoResp(CaliPacketZWJMsgTransmitResp respZwj, Client.CaliResult respMain)
        {
            CaliXWJGetDisChgCurrBaseInfoResp resp = new CaliXWJGetDisChgCurrBaseInfoResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = resp.Result == 0;
            if (respMain.cailResult == false)
            {
                return;
            }
            CailBox box = GetCailBox((DevType.type)respMain.DevType, respMain.DevID, resp.BoardAddr);
            CailMessage cailMsg = GetCailMessage(respMain);
            if (cailMsg == null)
            {
                return;
            }
            box.DCRangeHigh[cailMsg.nRangeIndex] = SystemUnit.ToBaseValue(Common.Unit.GetCurrRange((float)(resp.maxLimit)), Common.Unit.UnitIndex.UNIT_DC);
            box.DCRangeLow[cailMsg.nRangeIndex] = SystemUnit.ToBaseValue(Common.Unit.GetCurrRange((float)(resp.minLimit)), Common.Unit.UnitIndex.UNIT_DC);
            box.DCPrecision[cailMsg.nRangeIndex] = resp.precision;
        }
        /// <summary>
        /// Same steps as the discharge reply, but written to the charge-current (CC) arrays.
        /// </summary>
        unsafe void OnGetChgCurrBaseInfoResp(CaliPacketZWJMsgTransmitResp respZwj, Client.CaliResult respMain)
        {
            CaliXWJGetChgCurrBaseInfoResp resp = new CaliXWJGetChgCurrBaseInfoResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = resp.Result == 0;
            if (respMain.cailResult == false)
            {
                return;
            }
            CailBox box = GetCailBox((DevType.type)respMain.DevType, respMain.DevID, resp.BoardAddr);
            CailMessage cailMsg = GetCailMessage(respMain);
            if (cailMsg == null)
            {
                return;
            }
            box.CCRangeHigh[cailMsg.nRangeIndex] = SystemUnit.ToBaseValue(Common.Unit.GetCurrRange((float)(resp.maxLimit)), Common.Unit.UnitIndex.UNIT_DC);
            box.CCRangeLow[cailMsg.nRangeIndex] = SystemUnit.ToBaseValue(Common.Unit.GetCurrRange((float)(resp.minLimit)), Common.Unit.UnitIndex.UNIT_DC);
            box.CCPrecision[cailMsg.nRangeIndex] = resp.precision;
        }
        unsafe void OnSetVoltMaxMinLimitResp(CaliPacketZWJMsgTransmitResp respZwj, Client.CaliResult respMain)
        {
            CaliXWJSetVoltMaxMinLimitResp resp = new CaliXWJSetVoltMaxMinLimitResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = (resp.Result == 0) || (resp.Result == 3);
        }
        /// <summary>
        /// Voltage limits are converted straight to base volts, without the GetCurrRange step the
        /// current replies use.
        /// </summary>
        unsafe void OnGetVoltBaseInfoResp(CaliPacketZWJMsgTransmitResp respZwj, Client.CaliResult respMain)
        {
            CaliXWJGetVoltBaseInfoResp resp = new CaliXWJGetVoltBaseInfoResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = resp.Result == 0;
            if (respMain.cailResult == false)
            {
                return;
            }
            CailBox box = GetCailBox((DevType.type)respMain.DevType, respMain.DevID, resp.BoardAddr);
            CailMessage cailMsg = GetCailMessage(respMain);
            if (cailMsg == null)
            {
                return;
            }
            box.CVRangeHigh[cailMsg.nRangeIndex] = SystemUnit.ToBaseValue((float)(resp.maxLimit), Common.Unit.UnitIndex.UNIT_DV);
            box.CVRangeLow[cailMsg.nRangeIndex] = SystemUnit.ToBaseValue((float)(resp.minLimit), Common.Unit.UnitIndex.UNIT_DV);
            box.CVPrecision[cailMsg.nRangeIndex] = resp.precision;
        }
        /// <summary>
        /// Records board identity and channel layout, then prefixes the box's version string with a
        /// type letter and version bytes.
        /// </summary>
        unsafe void OnGetBaseInfoResp(CaliPacketZWJMsgTransmitResp respZwj, Client.CaliResult respMain)
        {
            CaliXWJGetBaseInfoResp resp = new CaliXWJGetBaseInfoResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = resp.Result == 0;
            if (respMain.cailResult == false)
            {
                return;
            }
            CailBox box = GetCailBox((DevType.type)respMain.DevType, respMain.DevID, resp.BoardAddr);
            box.BoardType = resp.BoardType;
            box.BoardNo = resp.BoardNo;

            // LogicChannelNum is set here and is the count later read by the segment reply loop.
            box.LogicChannelNum = (int)resp.LogicChannelNum;
            // GetCailChannel is called for each index 0 to LogicChannelNum - 1 and its return
            // value is unused, so it runs only for its effect on each channel.
            for (int i = 0; i < box.LogicChannelNum; i++)
            {
                GetCailChannel(box, i);
            }
            // BitConverter reads the first four bytes of SoftWareVer as a UInt32 in the machine's
            // byte order.
            box.SoftVer = BitConverter.ToUInt32(resp.SoftWareVer, 0);
            box.MaxSampleRate = resp.MaxSampleRate;
            box.SupportStepType = resp.SupportStepType;
            box.BoardGUID = resp.BoardGUID;
            box.VoltRangeNum = resp.VoltRangeNum;
            box.CurrRangeNum = resp.CurrRangeNum;

            string strTmp = "";
            byte[] btResp = respZwj.GetXwjMsgBuffer();
            // The prefix is "M" for board boxes and "A" for every other box type.
            if (box.boxType == CailEnum.BoxType.TYPE_Board)
            {   //MA 模块 版本对比用
                strTmp += "M";
            }
            else
            {
                strTmp += "A";
            }
            // Bytes 11 down to 8 of the raw buffer are appended as two-digit hex, highest index
            // first; e.g. bytes 8 to 11 holding 01 02 03 04 give "M04030201" for a board.
            for (int i = 11; i >= 8; i--)
            {
                strTmp += string.Format("{0:X2}", btResp[i]);
            }
            // Prefixes the string built by OnConnectResp, e.g. "M04030201_010203_040506"; a
            // repeated base-info reply adds another prefix because the old value is kept.
            box.strVerStr = strTmp + "_" + box.strVerStr;
            // The pending message, if any, gets a reference to the box so the requester can read
            // the updated fields.
            CailMessage cailMsg = GetCailMessage(respMain);
            if (cailMsg != null)
            {
                cailMsg.box = box;
            }
        }

        #endregion
        #region 处理BTSC返回
        /// <summary>
        /// Has no Result check and leaves cailResult untouched; it always copies protocol, AD/DA,
        /// range, sample and discharge types onto the box.
        /// </summary>
        unsafe void OnConnectResp(CaliPacketZWJMsgTransmitResp resp, Client.CaliResult respMain)
        {
            CaliXWJConnectResp req = new CaliXWJConnectResp();
            req.Decode(resp.GetXwjMsgBuffer());

            CailBox box = GetCailBox((DevType.type)respMain.DevType, respMain.DevID, req.BoardAddr);
            box.protocolVer = req.protocolVer;
            box.clientType = req.ClientType;
            box.caliDateTime = req.CaliDateTime;
            box.ADtype = (CailEnum.eADtype)req.ADtype;
            box.DAtype = (CailEnum.eDAtype)req.DAtype;
            box.RangeType = (CailEnum.eToolRangeType)req.RangeType;
            box.SampleType = (CailEnum.eSampleType)req.SampleType;
            box.VolDischarge = (CailEnum.eIsAupportVolDischarge)req.VolDischarge;

            string strTmp = "";
            byte[] btResp = resp.GetXwjMsgBuffer();
            // Bytes 7 to 9 and then 10 to 12 become two-digit decimals joined by "_", e.g. 1,2,3
            // and 4,5,6 give "010203_040506".
            for (int i = 7; i < 10; i++)
            {
                strTmp += string.Format("{0:D2}", btResp[i]);
            }
            strTmp += "_";
            for (int i = 10; i < 13; i++)
            {
                strTmp += string.Format("{0:D2}", btResp[i]);
            }
            // Board boxes also get bytes 13 to 17 as characters after another "_".
            if (box.boxType == Common.Cail.CailEnum.BoxType.TYPE_Board)
            {   //PC版本 GUID
                strTmp += "_";
                for (int i = 13; i < 18; i++)
                {
                    strTmp += string.Format("{0}", Convert.ToChar(btResp[i]));
                }
            }
            // strVerStr is overwritten here, which discards any prefix a base-info reply added
            // earlier.
            box.strVerStr = strTmp;
            CailMessage cailMsg = GetCailMessage(respMain);
            if (cailMsg != null)
            {
                cailMsg.box = box;
            }
        }

        #endregion

        /// <summary>
        /// Clears _isLogined so that it becomes true again only when OnGetSvrVersion accepts the
        /// server version.
        /// </summary>
        void SendLogin()
        {//xwj连接命令
            _isLogined = false;
            CmdLogin f = new CmdLogin(this);
            f.Cmd.ClientType = (byte)Common.Cail.CailEnum.BoxType.TYPE_PC;
            f.Cmd.Version = (ushort)Version;
            LogHit("Client 发送登录命令");
            // The login command is queued under device type 0 and id 0; its reply is handled by
            // OnRespSendLogin.
            SaveCmd((DevType.type)0, 0, f);
        }
        void OnRespSendLogin(List<byte> data)
        {   //可以处理多个服务器或多个id的情况
            LogHit(string.Format("登录回应,连接类型：{0},客户端版本:{1}", ClientType, Version));
            Network.PacketConnectResp recv = new Network.PacketConnectResp();
            // A decode failure logs and returns, leaving server status fields and the command
            // queue untouched.
            if (recv.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("登录回应解包失败"));
                return;
            }
            // The four server status fields are reset to 0 before the parent is told the server is
            // online.
            _svrDiskStatus = 0;
            _svrMemoryStatus = 0;
            _svrThreadStatus = 0;
            _svrMysqlStatus = 0;
            SendMsgToParent(this, NetEvent.type.svrOnline, 0, 0, 0, this, null, null);
            // Continues with the next queued command for the device type and id carried in the
            // reply.
            SendNextCmd((DevType.type)recv.DevType, recv.DevID, 0);
        }
        void OnGetSvrVersion(List<byte> data)
        {
            BTSCS.PacketGetSvrVer recv = new BTSCS.PacketGetSvrVer();
            if (recv.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取服务器版本解包失败"));
                return;
            }
            SvrVersion = (Common.Version.ServerVersion)recv.Version;
            // The version bytes become a string with trailing NULs trimmed.
            SvrVerStr = StrChg.ByteToStr(recv.SvrVer, true).TrimEnd('\0');
            LogHit(string.Format("获取服务器版本:{0}  {1}", SvrVerStr, SvrVersion));
            // For the sonar client version, version 0xf000 and any version at or above 0xf103,
            // nothing further happens: no notification, no device lists, and _isLogined stays
            // false.
            if (Version == Common.Version.ClientVersion.CLIENT_VERSION_SONAR
                || (int)Version == 0xf000
                || (int)Version >= 0xf103)
            {   //服务器的声纳客户端
            }
            else
            {
                SendMsgToParent(this, NetEvent.type.GetSvrVersion, 0, 0, 0, SvrIP, SvrVersion, SvrVerStr);
                // Only servers at or above SVR_VERSION_LIGHT_HALF complete login; older ones are
                // logged as unsupported and _isLogined stays false.
                if ((int)SvrVersion >= (int)(Common.Version.ServerVersion.SVR_VERSION_LIGHT_HALF))
                {   //1.8.9.6开始支持轻量化版本
                    _isLogined = true;
                    // AllowUndefinedDev picks one combined device-list request; otherwise four
                    // separate requests go out, one per listed device type, in that order.
                    if (AllowUndefinedDev)
                    {
                        SendGetDevListPlus();//声纳和HV会后台登录引起问题
                    }
                    else
                    {
                        SendGetDevList((byte)DevType.type.TERMINAL);
                        SendGetDevList((byte)DevType.type.EMETER);
                        SendGetDevList((byte)DevType.type.SAMPLE);
                        SendGetDevList((byte)DevType.type.DEPLOY);
                    }
                }
                else
                {
                    LogErr(string.Format("不支持的服务器版本:{0}", SvrVerStr));
                }
            }
        }
    }
}
