/*
 * Maps a packet-type enum value to a new, empty instance of the matching packet class for two
 * calibration protocol families: the ZWJ family through the public CreatePackageInfo, and the XWJ
 * family through the private CreateXWJPackageInfo, which the public CreateXWJPrtclMsg calls and
 * then stamps with a board and channel address. Neither factory keeps state between calls; each
 * call allocates a new object. An enum value with no case, or a constructor that throws, is logged
 * through LogFile.LogErr and turns into a null result rather than an exception. Adding a packet
 * kind means adding a case to the matching switch; otherwise callers get null.
 */
using System;
using Common.Cail;
using NetworkBase;
using Common;

namespace Network
{
    /// <summary>
    /// Holds no fields and exposes only static methods, so concurrent callers never share a packet
    /// instance through this class.
    /// </summary>
    public class CaliPacketFactory
    {
        /// <summary>
        /// Builds a fresh ZWJ packet for the given type and returns it typed as the CaliZWJPacket
        /// base; callers that need members of the concrete class must cast. Returns null both for
        /// an unmapped type and when construction throws, so callers must test for null before use.
        /// </summary>
        public static CaliZWJPacket CreatePackageInfo(CailEnum.CaliPacketZWJType type)
        {
            // The try covers the constructors in every case; an exception from one of them is
            // logged and becomes a null return instead of reaching the caller.
            try
            {
                // Starting from null is what makes the default branch return null without a
                // separate assignment.
                CaliZWJPacket package = null;
                switch (type)
                {
                    // Each ZWJ request kind is followed by its reply kind; the two map to
                    // different classes, so a request object is never reused to hold a reply.
                    case CailEnum.CaliPacketZWJType.CALI_PACKET_TRANSMIT:
                        {
                            package = new CaliPacketZWJMsgTransmit();
                            break;
                        }
                    // The enum label ends in _RESQ while the class ends in Resp; searching for
                    // either name leads to this pairing, and the mapping depends only on the
                    // label.
                    case CailEnum.CaliPacketZWJType.CALI_PACKET_TRANSMIT_RESQ:
                        {
                            package = new CaliPacketZWJMsgTransmitResp();
                            break;
                        }
                    // CHECK_WORK and its _RESQ label map to their own class pair, separate from
                    // the TRANSMIT pair above.
                    case CailEnum.CaliPacketZWJType.CALI_PACKET_ZWJ_CHECK_WORK:
                        {

                            package = new CaliPacketZWJCheckWork();
                            break;
                        }
                    case CailEnum.CaliPacketZWJType.CALI_PACKET_ZWJ_CHECK_WORK_RESQ:
                        {
                            package = new CaliPacketZWJCheckWorkResp();
                            break;
                        }
                    // OCCUPY and CHECK_OCCUPY below are distinct enum values with distinct
                    // classes; swapping their cases would hand callers a packet of the wrong kind
                    // without any error.
                    case CailEnum.CaliPacketZWJType.CALI_PACKET_ZWJ_OCCUPY:
                        {
                            package = new CaliPacketZWJOccupy();
                            break;
                        }
                    case CailEnum.CaliPacketZWJType.CALI_PACKET_ZWJ_OCCUPY_RESQ:
                        {
                            package = new CaliPacketZWJOccupyResp();
                            break;
                        }
                    // The CHECK_OCCUPY pair is the last ZWJ kind handled; any other value of the
                    // enum falls through to the default branch.
                    case CailEnum.CaliPacketZWJType.CALI_PACKET_ZWJ_CHECK_OCCUPY:
                        {

                            package = new CaliPacketZWJCheckOccupy();
                            break;
                        }
                    case CailEnum.CaliPacketZWJType.CALI_PACKET_ZWJ_CHECK_OCCUPY_RESQ:
                        {
                            package = new CaliPacketZWJCheckOccupyResp();
                            break;
                        }
                    // Logs the unmapped value by name and leaves package null; the log text
                    // "Unsupported ZwjType:" tells this path apart from a constructor failure.
                    default:
                        {
                            LogFile.LogErr("Unsupported ZwjType:" + type.ToString());
                            break;
                        }
                }
                // Non-null only when a case matched and its constructor completed.
                return package;
            }
            catch (Exception ex)
            {
                // Logs the whole exception, stack trace included, under "CreatePackage Err:" and
                // returns null, so the caller sees the same result as for an unmapped type.
                LogFile.LogErr("CreatePackage Err:" + ex.ToString());
                return null;
            }
        }
        #region 创建校准包
        /// <summary>
        /// 创建校准包
        /// </summary>
        /// <param name="boxIndex">箱号</param>
        public static CaliXWJPacket CreateXWJPrtclMsg(CailEnum.CaliXWJPacketType type, int boxIndex, int ChlIndex = 0)
        {
            // The type must be one that CreateXWJPackageInfo maps and whose constructor succeeds;
            // otherwise packet is null and the property assignment below throws
            // NullReferenceException to the caller.
            CaliXWJPacket packet = CreateXWJPackageInfo(type);
            // The cast keeps only the low 8 bits under C#'s default unchecked context, so boxIndex
            // must stay in 0–255; for example 300 would be stored as 44.
            packet.BoardAddr = (byte)boxIndex;
            // ChlIndex defaults to 0 when the caller omits it, and like boxIndex it is cut to its
            // low 8 bits, so 256 becomes 0.
            packet.ChannelAddr = (byte)ChlIndex;
            // Both addresses are set after construction, so whatever a packet constructor puts in
            // BoardAddr or ChannelAddr is overwritten here.
            return packet;
        }
        /// <summary>
        /// Same contract as CreatePackageInfo but for the XWJ family: a new packet per call, null
        /// for an unmapped type or a throwing constructor. It is private, so outside code reaches
        /// it only through CreateXWJPrtclMsg, which always sets the addresses afterwards.
        /// </summary>
        private static CaliXWJPacket CreateXWJPackageInfo(CailEnum.CaliXWJPacketType type)
        {
            // Wraps every constructor below so that a failure in any of them is logged and
            // returned as null.
            try
            {
                // Null start value; only a matching case replaces it.
                CaliXWJPacket package = null;
                switch (type)
                {
                    // Cases are matched by value, not by order, so the request and reply kinds
                    // need not sit side by side; ConnectReq is separated from ConnectResp by the
                    // SetCartonNo request here.
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_ConnectReq:
                        {
                            package = new CaliXWJConnect();
                            break;
                        }
                    // SetCartonNo maps to a class without the XWJ part in its name, unlike most
                    // kinds in this switch; the enum label, not the class name, decides the match.
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SetCartonNo:
                        {
                            package = new CaliSetCartonNo();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_ConnectResp:
                        {
                            package = new CaliXWJConnectResp();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SetCartonNoResp:
                        {
                            package = new CaliSetCartonNoResp();
                            break;
                        }
                    // The GetBaseInfo, GetVoltBaseInfo, GetChgCurrBaseInfo and
                    // GetDisChgCurrBaseInfo kinds each have their own request and reply classes,
                    // so a change to one kind's class leaves the others untouched.
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_GetBaseInfo:
                        {
                            package = new CaliXWJGetBaseInfo();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_GetBaseInfoResp:
                        {
                            package = new CaliXWJGetBaseInfoResp();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_GetVoltBaseInfo:
                        {
                            package = new CaliXWJGetVoltBaseInfo();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_GetVoltBaseInfoResp:
                        {
                            package = new CaliXWJGetVoltBaseInfoResp();
                            break;
                        }
                    // The three MaxMinLimit setters, for Volt, ChgCurr and DisChgCurr, are
                    // separate enum values with separate classes, each followed by its Resp kind.
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SetVoltMaxMinLimit:
                        {
                            package = new CaliXWJSetVoltMaxMinLimit();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SetVoltMaxMinLimitResp:
                        {
                            package = new CaliXWJSetVoltMaxMinLimitResp();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_GetChgCurrBaseInfo:
                        {
                            package = new CaliXWJGetChgCurrBaseInfo();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_GetChgCurrBaseInfoResp:
                        {
                            package = new CaliXWJGetChgCurrBaseInfoResp();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SetChgCurrMaxMinLimit:
                        {
                            package = new CaliXWJSetChgCurrMaxMinLimit();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SetChgCurrMaxMinLimitResp:
                        {
                            package = new CaliXWJSetChgCurrMaxMinLimitResp();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_GetDisChgCurrBaseInfo:
                        {
                            package = new CaliXWJGetDisChgCurrBaseInfo();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_GetDisChgCurrBaseInfoResp:
                        {
                            package = new CaliXWJGetDisChgCurrBaseInfoResp();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SetDisChgCurrMaxMinLimit:
                        {
                            package = new CaliXWJSetDisChgCurrMaxMinLimit();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SetDisChgCurrMaxMinLimitResp:
                        {
                            package = new CaliXWJSetDisChgCurrMaxMinLimitResp();
                            break;
                        }
                    // The segment kinds, a GetCaliSegment pair here and a SetCaliSegment pair
                    // below, map to different classes for reading and for writing.
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_GetCaliSegment:
                        {
                            package = new CaliXWJGetCaliSegment();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_GetCaliSegmentResp:
                        {
                            package = new CaliXWJGetCaliSegmentResp();
                            break;
                        }
                    // GetVoltCurr sits between the get and set segment pairs; its position has no
                    // effect on matching.
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_GetVoltCurr:
                        {
                            package = new CaliXWJGetVoltCurr();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_GetVoltCurrResp:
                        {
                            package = new CaliXWJGetVoltCurrResp();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SetCaliSegment:
                        {
                            package = new CaliXWJSetCaliSegment();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SetCaliSegmentResp:
                        {
                            package = new CaliXWJSetCaliSegmentResp();
                            break;
                        }
                    // The GetCaliData and SetCaliData pairs mirror each other, each with its own
                    // request and reply class.
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_GetCaliData:
                        {
                            package = new CaliXWJGetCaliData();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_GetCaliDataResp:
                        {
                            package = new CaliXWJGetCaliDataResp();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SetCaliData:
                        {
                            package = new CaliXWJSetCaliData();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SetCaliDataResp:
                        {
                            package = new CaliXWJSetCaliDataResp();
                            break;
                        }
                    // The set and get CaliBaseInfo pairs are separate from the GetBaseInfo pair
                    // above and build different classes.
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SetCaliBaseInfo:
                        {
                            package = new CaliXWJSetCaliBaseInfo();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SetCaliBaseInfoResp:
                        {
                            package = new CaliXWJSetCaliBaseInfoResp();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_GetCaliBaseInfo:
                        {
                            package = new CaliXWJGetCaliBaseInfo();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_GetCaliBaseInfoResp:
                        {
                            package = new CaliXWJGetCaliBaseInfoResp();
                            break;
                        }
                    // Labels for the four SetStep kinds (CV, DV, CC, DC) end in Req, but their
                    // request classes drop that suffix, while the reply labels and classes both
                    // end in Resp.
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SetStepCVReq:
                        {
                            package = new CaliXWJSetStepCV();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SetStepCVResp:
                        {
                            package = new CaliXWJSetStepCVResp();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SetStepDVReq:
                        {
                            package = new CaliXWJSetStepDV();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SetStepDVResp:
                        {
                            package = new CaliXWJSetStepDVResp();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SetStepCCReq:
                        {
                            package = new CaliXWJSetStepCC();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SetStepCCResp:
                        {
                            package = new CaliXWJSetStepCCResp();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SetStepDCReq:
                        {
                            package = new CaliXWJSetStepDC();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SetStepDCResp:
                        {
                            package = new CaliXWJSetStepDCResp();
                            break;
                        }
                    // GetSampleInfo and its reply are one pair; the channel-level kinds follow.
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_GetSampleInfo:
                        {
                            package = new CaliXWJGetSampleInfo();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_GetSampleInfoResp:
                        {
                            package = new CaliXWJGetSampleInfoResp();
                            break;
                        }
                    // SetChannelShut is the only kind here whose name refers to a channel, yet
                    // every XWJ packet built through CreateXWJPrtclMsg gets a ChannelAddr.
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SetChannelShut:
                        {
                            package = new CaliXWJSetChannelShut();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SetChannelShutResp:
                        {
                            package = new CaliXWJSetChannelShutResp();
                            break;
                        }
                    // The GetAucChannelValue pair is used as the names stand.
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_GetAucChannelValue:
                        {
                            package = new CaliXWJGetAucChannelValue();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_GetAucChannelValueResp:
                        {
                            package = new CaliXWJGetAucChannelValueResp();
                            break;
                        }
                    // Requests and replies are interleaved here: GetTemperatureValue,
                    // SetTresistorTable, then the two Resp kinds. Each label still maps to its own
                    // class, because matching is by value.
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_GetTemperatureValue:
                        {
                            package = new CaliXWJGetTemperatureValue();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SetTresistorTable:
                        {
                            package = new CaliXWJSetTresistorTable();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_GetTemperatureValueResp:
                        {
                            package = new CaliXWJGetTemperatureValueResp();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SetTresistorTableResp:
                        {
                            package = new CaliXWJSetTresistorTableResp();
                            break;
                        }
                    // The CheckOperaResult pair builds its own request and reply classes.
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_CheckOperaResult:
                        {
                            package = new CaliXWJCheckOperaResult();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_CheckOperaResultResp:
                        {
                            package = new CaliXWJCheckOperaResultResp();
                            break;
                        }
                    // BeginCali and EndCali are separate enum values with separate request and
                    // reply classes; this factory does not enforce any order between them.
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_BeginCali:
                        {
                            package = new CaliXWJBeginCali();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_BeginCaliResp:
                        {
                            package = new CaliXWJBeginCaliResp();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_EndCali:
                        {
                            package = new CaliXWJEndCali();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_EndCaliResp:
                        {
                            package = new CaliXWJEndCaliResp();
                            break;
                        }
                    // The InitEEPROM pair is mapped like the other request and reply pairs.
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_InitEEPROM:
                        {
                            package = new CaliXWJInitEEPROM();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_InitEEPROMResp:
                        {
                            package = new CaliXWJInitEEPROMResp();
                            break;
                        }
                    // The SetTempType and SetValidRangeNum pairs each map to their own classes.
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SetTempType:
                        {
                            package = new CaliXWJSetTempType();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SetTempTypeResp:
                        {
                            package = new CaliXWJSetTempTypeResp();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SetValidRangeNum:
                        {
                            package = new CaliXWJSetValidRangeNum();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SetValidRangeNumResp:
                        {
                            package = new CaliXWJSetValidRangeNumResp();
                            break;
                        }
                    // The SetDevConfig and SetDevPsn pairs each have their own request and reply
                    // classes.
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SetDevConfig:
                        {
                            package = new CaliXWJSetDevConfig();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SetDevConfigResp:
                        {
                            package = new CaliXWJSetDevConfigResp();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SetDevPsn:
                        {
                            package = new CaliXWJSetDevPsn();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SetDevPsnResp:
                        {
                            package = new CaliXWJSetDevPsnResp();
                            break;
                        }
                    // The GetFixInfo and CtrlPower pairs follow the same one-label-one-class rule.
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_GetFixInfo:
                        {
                            package = new CaliXWJGetFixInfo();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_GetFixInfoResp:
                        {
                            package = new CaliXWJGetFixInfoResp();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_CtrlPower:
                        {
                            package = new CaliXWJCtrlPower();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_CtrlPowerResp:
                        {
                            package = new CaliXWJCtrlPowerResp();
                            break;
                        }
                    // The label is in upper case with underscores, unlike its neighbours, and its
                    // class uses mixed case; the match depends only on the label.
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_PECULIAR_FUNCTION:
                        {
                            package = new CaliXWJPeculiarFunction();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_PECULIAR_FUNCTION_RESP:
                        {
                            package = new CaliXWJPeculiarFunctionResp();
                            break;
                        }
                    // The three tool and meter requests come first and their three Resp kinds
                    // follow, again relying on value matching rather than order.
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SetToolMode:
                        {
                            package = new CaliXWJSetToolMode();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SetToolOutPutVoltage:
                        {
                            package = new CaliXWJSetToolOutPutVoltage();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_GetMeterValue:
                        {
                            package = new CaliXWJGetMeterValue();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SetToolModeResp:
                        {
                            package = new CaliXWJSetToolModeResp();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SetToolOutPutVoltageResp:
                        {
                            package = new CaliXWJSetToolOutPutVoltageResp();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_GetMeterValueResp:
                        {
                            package = new CaliXWJGetMeterValueResp();
                            break;
                        }
                    // The get and set ResisValue kinds come as two pairs, reading and writing
                    // through different classes.
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_GetResisValue:
                        {
                            package = new CaliXWJGetResisValue();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_GetResisValueResp:
                        {
                            package = new CaliXWJGetResisValueResp();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SetResisValue:
                        {
                            package = new CaliXWJSetResisValue();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SetResisValueResp:
                        {
                            package = new CaliXWJSetResisValueResp();
                            break;
                        }
                    // The reply label for this kind ends in Rsep while its class ends in Resp;
                    // search for the label as written when tracing this case.
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_PresureOrTempSet:
                        {
                            package = new CaliXWJPresureOrTempSet();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_PresureOrTempSetRsep:
                        {
                            package = new CaliXWJPresureOrTempSetResp();
                            break;
                        }
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_UnSupReq:
                        {
                            package = new CaliXWJUnSupResp();
                            break;
                        }
                    // Logs the unmapped value under "Unsupported XWJType:" and leaves package
                    // null, which then makes CreateXWJPrtclMsg throw when it sets the addresses.
                    default:
                        {
                            LogFile.LogErr("Unsupported XWJType:" + type.ToString());
                            break;
                        }
                }
                // Non-null only when a case matched and its constructor finished.
                return package;
            }
            catch (Exception ex)
            {
                // Logs the full exception under "CreateXWJPackageInfo Err:" and returns null, the
                // same result as an unmapped type.
                LogFile.LogErr("CreateXWJPackageInfo Err:" + ex.ToString());
                return null;
            }
        }
        #endregion
    }
}
