/*
 * Builds and sends the XWJ sub-protocol calibration commands for one device box or channel. Each
 * public method asks CaliPacketFactory.CreateXWJPrtclMsg for a packet of a given CaliXWJPacketType
 * and fills its fields from the arguments, converting physical values through SystemUnit where
 * needed. It then hands the packet to SendCaliZWJPacket, wrapped as CAL_ZWJ_PRTCL_XWJ_PACKET.
 * Callers pass 1-based box and channel IDs, and every method subtracts one before building the
 * packet; box-level commands use channel index 0. The caller's CailMessage travels with each
 * packet, and a few methods write the step type, range or segment index into it before sending.
 * Where the packet is cast to a subtype, a failed cast makes the method send nothing and return
 * without error.
 */
using System;
using System.Text;
using Common.Cail;
using Common.Cail.Calculate;
using NetworkBase;
using Common;

namespace Network
{
    public partial class Client : OnLineEx
    {
        /// <summary>
        /// Sends the charge-current upper and lower limits for a whole box. Both limits are first
        /// converted by SystemUnit.ToDisplayValue in amperes. Boxes flagged HighPrecision_24 or
        /// HighPrecision_24_Compatibility, or of type MODE_AUXBOX, then pass that value through
        /// SystemUnit.GetZwjCurrRange. Every other box gets a plain int cast, which truncates
        /// toward zero, so a display value of 12.7 becomes 12. setOrNot and iRangeIndex are copied
        /// unchanged.
        /// </summary>
        public void SendCaliXWJSetChgCurrMaxMinLimit(Common.DevType.type devType, UInt16 sDevID, int boxID, double maxVal, double minVal, byte setOrNot, byte iRangeIndex, CailMessage cailMessage)
        {
            // The factory gets the zero-based box index and channel 0 because the limit applies to
            // the box as a whole. If the returned packet is not a CaliXWJSetChgCurrMaxMinLimit,
            // the cast yields null and nothing is sent.
            CaliXWJSetChgCurrMaxMinLimit chgSetLimit = CaliPacketFactory.CreateXWJPrtclMsg(CailEnum.CaliXWJPacketType.CAL_XWJ_SET_CHG_CURR_MAX_MIN_LIMIT, boxID - 1, 0) as CaliXWJSetChgCurrMaxMinLimit;
            if (chgSetLimit != null)
            {
                // The box is looked up with the same zero-based index as the packet, so the
                // precision flags tested below belong to the box being addressed.
                CailBox cailBox = GetCailBox(devType, sDevID, boxID - 1);
                if (cailBox.HighPrecision_24 || cailBox.HighPrecision_24_Compatibility || cailBox.boxType == CailEnum.BoxType.MODE_AUXBOX)
                {
                    chgSetLimit.maxLimit = SystemUnit.GetZwjCurrRange(SystemUnit.ToDisplayValue(maxVal, Common.Unit.UnitIndex.A));
                    chgSetLimit.minLimit = SystemUnit.GetZwjCurrRange(SystemUnit.ToDisplayValue(minVal, Common.Unit.UnitIndex.A));
                }
                else
                {
                    // Truncating cast: 12.7 gives 12 and -0.4 gives 0; fractional display units
                    // are dropped rather than rounded.
                    chgSetLimit.maxLimit = (int)SystemUnit.ToDisplayValue(maxVal, Common.Unit.UnitIndex.A);
                    chgSetLimit.minLimit = (int)SystemUnit.ToDisplayValue(minVal, Common.Unit.UnitIndex.A);
                }
                chgSetLimit.setOrNot = setOrNot;
                chgSetLimit.rangeIndex = iRangeIndex;
                SendCaliZWJPacket(devType, sDevID, CailEnum.CaliPacketZWJType.CAL_ZWJ_PRTCL_XWJ_PACKET, chgSetLimit, cailMessage);
            }
        }

        /// <summary>
        /// Discharge counterpart of the charge-limit method, using a
        /// CaliXWJSetDisChgCurrMaxMinLimit packet. The box-type test and both conversion paths are
        /// the same, so for equal inputs the two methods produce equal limit values.
        /// </summary>
        public void SendCaliXWJSetDisChgCurrMaxMinLimit(Common.DevType.type devType, UInt16 sDevID, int boxID, double maxVal, double minVal, byte setOrNot, byte iRangeIndex, CailMessage cailMessage)
        {
            // Box-level packet; channel index 0. A failed cast leaves disChgCurrmaxmin null and
            // skips the send.
            CaliXWJSetDisChgCurrMaxMinLimit disChgCurrmaxmin = CaliPacketFactory.CreateXWJPrtclMsg(CailEnum.CaliXWJPacketType.CAL_XWJ_SET_DISCHG_CURR_MAX_MIN_LIMIT, boxID - 1, 0) as CaliXWJSetDisChgCurrMaxMinLimit;
            if (disChgCurrmaxmin != null)
            {
                CailBox cailBox = GetCailBox(devType, sDevID, boxID - 1);
                if (cailBox.HighPrecision_24 || cailBox.HighPrecision_24_Compatibility  || cailBox.boxType == CailEnum.BoxType.MODE_AUXBOX)
                {
                    disChgCurrmaxmin.maxLimit = SystemUnit.GetZwjCurrRange(SystemUnit.ToDisplayValue(maxVal, Common.Unit.UnitIndex.A));
                    disChgCurrmaxmin.minLimit = SystemUnit.GetZwjCurrRange(SystemUnit.ToDisplayValue(minVal, Common.Unit.UnitIndex.A));
                }
                else
                {
                    // Same truncation as the charge version: a display value of 5.99 is sent as 5.
                    disChgCurrmaxmin.maxLimit = (int)SystemUnit.ToDisplayValue(maxVal, Common.Unit.UnitIndex.A);
                    disChgCurrmaxmin.minLimit = (int)SystemUnit.ToDisplayValue(minVal, Common.Unit.UnitIndex.A);
                }
                disChgCurrmaxmin.setOrNot = setOrNot;
                disChgCurrmaxmin.rangeIndex = iRangeIndex;
                SendCaliZWJPacket(devType, sDevID, CailEnum.CaliPacketZWJType.CAL_ZWJ_PRTCL_XWJ_PACKET, disChgCurrmaxmin, cailMessage);
            }
        }

        /// <summary>
        /// 获取校准段信息报文
        /// </summary>
        public void SendCaliXWJGetCaliSegment(Common.DevType.type devType, UInt16 sDevID, int boxID, int chlID, CailEnum.StepADType type, byte iRangeIndex, CailMessage cailMessage)
        {
            // Channel-level request: both IDs are shifted to zero-based, so boxID 1 with chlID 1
            // addresses box 0, channel 0.
            CaliXWJGetCaliSegment cail = CaliPacketFactory.CreateXWJPrtclMsg(CailEnum.CaliXWJPacketType.CAL_XWJ_GET_CAL_SEGMENT, boxID - 1, chlID - 1) as CaliXWJGetCaliSegment;
            if (cail != null)
            {
                cail.rangeIndex = iRangeIndex;
                // CaliType carries the numeric value of the StepADType enum, narrowed to a byte.
                cail.CaliType = (byte)(type);
                // The requested type is also stored on cailMessage, so the message object sent
                // with the packet carries the same step type.
                cailMessage.stepADType = type;
                SendCaliZWJPacket(devType, sDevID, CailEnum.CaliPacketZWJType.CAL_ZWJ_PRTCL_XWJ_PACKET, cail, cailMessage);
            }
        }

        /// <summary>
        /// 发送设置K/B值,校验点等标定信息
        /// </summary>
        public void SendSendCaliXWJSetCaliData(Common.DevType.type devType, UInt16 sDevID, int boxID, int chlID, KBValue kbTemp, bool IsAD, byte segIndex, byte type, bool isCurrentInfo, byte iRangeIndex, CailMessage cailMessage)
        {
            // Writes one calibration segment's coefficients and reference points into a channel.
            CaliXWJSetCaliData cail = CaliPacketFactory.CreateXWJPrtclMsg(CailEnum.CaliXWJPacketType.CAL_XWJ_SET_CALI_DATA, boxID - 1, chlID - 1) as CaliXWJSetCaliData;
            if (cail != null)
            {
                // IsAD chooses the sampling (AD) coefficients from kbTemp; otherwise the control
                // (DA) ones are used. Each group sends K and both points unsigned and B signed, so
                // of the four only the offset can carry a negative value.
                if (IsAD)//采样特征
                {
                    cail.KValue = (uint)kbTemp.lAD_K;
                    cail.BValue = (int)kbTemp.lAD_B;
                    cail.HighPoint = (uint)kbTemp.lADHighPoint;
                    cail.LowPoint = (uint)kbTemp.lADLowPoint;
                }
                else //控制特征
                {
                    cail.KValue = (uint)kbTemp.lDA_K;
                    cail.BValue = (int)kbTemp.lDA_B;
                    cail.HighPoint = (uint)kbTemp.lDAHighPoint;
                    cail.LowPoint = (uint)kbTemp.lDALowPoint;
                }
                // segIndex selects which segment these coefficients belong to.
                cail.CaliPlace1 = segIndex;
                // The point count is fixed at two, matching the single high and single low point
                // written above.
                cail.CaliPoints = 2;
                cail.CaliType = type;
                // isCurrentInfo decides which range field carries iRangeIndex, and the other is
                // zeroed. For example, true with iRangeIndex 3 gives CurRangeType 3 and
                // VolRangeType 0, while false gives 0 and 3.
                if (isCurrentInfo)
                {
                    cail.CurRangeType = iRangeIndex;
                    cail.VolRangeType = 0;
                }
                else
                {
                    cail.CurRangeType = 0;
                    cail.VolRangeType = iRangeIndex;
                }
                SendCaliZWJPacket(devType, sDevID, CailEnum.CaliPacketZWJType.CAL_ZWJ_PRTCL_XWJ_PACKET, cail, cailMessage);
            }
        }

        /// <summary>
        /// 设置标定基本信息
        /// </summary>
        public void SendCaliXWJSetCaliBaseInfo(Common.DevType.type devType, UInt16 sDevID, int boxID, byte[] CaliTime, UInt32 CaliSoftVer, UInt32 ToolSoftVer, 
           string strCaliPersion, CailMessage cailMessage)
        {
            // Box-level packet holding calibration metadata: time, software versions and operator
            // name.
            CaliXWJSetCaliBaseInfo baseInfo = CaliPacketFactory.CreateXWJPrtclMsg(CailEnum.CaliXWJPacketType.CAL_XWJ_SET_CALI_BASEINFO, boxID - 1, 0) as CaliXWJSetCaliBaseInfo;
            if (baseInfo != null)
            {
                // The CaliTime array is stored as given; its length is not adjusted here.
                baseInfo.CaliDateTime = CaliTime;
                baseInfo.CaliSoftVer = CaliSoftVer;
                baseInfo.CaliToolSoftVer = ToolSoftVer;
                // The operator field is a fixed 8 bytes. A new byte array is zero-filled, so names
                // that encode to fewer than 8 bytes are padded with zeros.
                baseInfo.CaliPersion = new byte[8];
                // Encoding.Default depends on the runtime and system settings. A null
                // strCaliPersion makes GetBytes throw ArgumentNullException before anything is
                // sent.
                byte[] bPersion = Encoding.Default.GetBytes(strCaliPersion);
                // The copy length is the smaller of the encoded length and 8. "abc" copies 3 bytes
                // and leaves 5 zeros; a 12-byte encoding keeps only its first 8 bytes.
                int length = 8;
                if (bPersion.Length < 8)
                    length = bPersion.Length;
                Array.Copy(bPersion, baseInfo.CaliPersion, length);
                SendCaliZWJPacket(devType, sDevID, CailEnum.CaliPacketZWJType.CAL_ZWJ_PRTCL_XWJ_PACKET, baseInfo, cailMessage);
            }
        }

        /// <summary>
        /// 发送近期标定基本信息报文
        /// </summary>
        public void SendCaliXWJGetCaliBaseInfo(Common.DevType.type devType, UInt16 sDevID, int boxID, CailMessage cailMessage)
        {
            // The base packet is sent without a cast or null check, and nothing is added to what
            // the factory built beyond its type and box index.
            CaliXWJPacket packet = CaliPacketFactory.CreateXWJPrtclMsg(CailEnum.CaliXWJPacketType.CAL_XWJ_GET_CALI_BASEINFO, boxID - 1, 0);
            SendCaliZWJPacket(devType, sDevID, CailEnum.CaliPacketZWJType.CAL_ZWJ_PRTCL_XWJ_PACKET, packet, cailMessage);
        }

        /// <summary>
        ///设置电压
        /// </summary>
        public void SendCaliXWJSetStepCV(Common.DevType.type devType, UInt16 sDevID, int boxID, int chlID, byte nRangeIndex, UInt32 SetValue, CailMessage cailMessage)
        {
            // Channel-level step command; SetValue is sent as given, without the SystemUnit
            // conversion the limit methods apply.
            CaliXWJSetStepCV cail = CaliPacketFactory.CreateXWJPrtclMsg(CailEnum.CaliXWJPacketType.CAL_XWJ_SET_STEP_CV, boxID - 1, chlID - 1) as CaliXWJSetStepCV;
            if (cail != null)
            {
                // CurRangeType carries nRangeIndex for this voltage command too. The DV, CC and DC
                // methods below fill the same three fields in the same way.
                cail.CurRangeType = nRangeIndex;
                cail.SetValue = SetValue;
                cail.SelectRangeByUser = 1; //通过该命令切换电流或电压档位
                SendCaliZWJPacket(devType, sDevID, CailEnum.CaliPacketZWJType.CAL_ZWJ_PRTCL_XWJ_PACKET, cail, cailMessage);
            }
        }

        /// <summary>
        /// 设置放电电压
        /// </summary>
        public void SendCaliXWJSetStepDV(Common.DevType.type devType, UInt16 sDevID, int boxID, int chlID, byte nRangeIndex, UInt32 SetValue, CailMessage cailMessage)
        {
            // Discharge-voltage variant; only the packet type differs from the CV method.
            CaliXWJSetStepDV cail = CaliPacketFactory.CreateXWJPrtclMsg(CailEnum.CaliXWJPacketType.CAL_XWJ_SET_STEP_DV, boxID - 1, chlID - 1) as CaliXWJSetStepDV;
            if (cail != null)
            {
                cail.CurRangeType = nRangeIndex;
                cail.SetValue = SetValue;
                cail.SelectRangeByUser = 1; //通过该命令切换电流或电压档位
                SendCaliZWJPacket(devType, sDevID, CailEnum.CaliPacketZWJType.CAL_ZWJ_PRTCL_XWJ_PACKET, cail, cailMessage);
            }
        }

        /// <summary>
        /// 设置充电电流
        /// </summary>
        public void SendCaliXWJSetStepCC(Common.DevType.type devType, ushort sDevID, int boxID, int chlID, byte nRangeIndex, uint SetValue, CailMessage cailMessage)
        {
            // Charge-current variant of the same step command shape.
            CaliXWJSetStepCC cail = CaliPacketFactory.CreateXWJPrtclMsg(CailEnum.CaliXWJPacketType.CAL_XWJ_SET_STEP_CC, boxID - 1, chlID - 1) as CaliXWJSetStepCC;
            if (cail != null)
            {
                cail.CurRangeType = nRangeIndex;
                cail.SetValue = SetValue;
                cail.SelectRangeByUser = 1; //通过该命令切换电流或电压档位
                SendCaliZWJPacket(devType, sDevID, CailEnum.CaliPacketZWJType.CAL_ZWJ_PRTCL_XWJ_PACKET, cail, cailMessage);
            }
        }

        /// <summary>
        /// 设置放电电流
        /// </summary>
        public void SendCaliXWJSetStepDC(Common.DevType.type devType, ushort sDevID, int boxID, int chlID, byte nRangeIndex, uint SetValue, CailMessage cailMessage)
        {
            // Discharge-current variant of the same step command shape.
            CaliXWJSetStepDC cail = CaliPacketFactory.CreateXWJPrtclMsg(CailEnum.CaliXWJPacketType.CAL_XWJ_SET_STEP_DC, boxID - 1, chlID - 1) as CaliXWJSetStepDC;
            if (cail != null)
            {
                cail.CurRangeType = nRangeIndex;
                cail.SetValue = SetValue;
                cail.SelectRangeByUser = 1; //通过该命令切换电流或电压档位
                SendCaliZWJPacket(devType, sDevID, CailEnum.CaliPacketZWJType.CAL_ZWJ_PRTCL_XWJ_PACKET, cail, cailMessage);
            }
        }

        /// <summary>
        /// 获取采样信息
        /// </summary>
        public void SendCaliXWJGetSampleInfo(Common.DevType.type devType, ushort sDevID, int boxID, int chlID, byte sampleType, CailMessage cailMessage)
        {
            // sampleType is copied unchanged into the request for one channel.
            CaliXWJGetSampleInfo cail = CaliPacketFactory.CreateXWJPrtclMsg(CailEnum.CaliXWJPacketType.CAL_XWJ_GET_SAMPLE_INFO, boxID - 1, chlID - 1) as CaliXWJGetSampleInfo;
            if (cail != null)
            {
                cail.SampleType = sampleType;
                SendCaliZWJPacket(devType, sDevID, CailEnum.CaliPacketZWJType.CAL_ZWJ_PRTCL_XWJ_PACKET, cail, cailMessage);
            }
        }

        /// <summary>
        /// 获取电压电流
        /// </summary>
        public void SendCaliXWJGetVoltCurr(Common.DevType.type devType, ushort sDevID, int boxID, int chlID, byte sampleType, CailMessage cailMessage)
        {
            // Same shape as the sample-info request, but built with the CAL_XWJ_GET_VOLT_CURR
            // packet type.
            CaliXWJGetVoltCurr cail = CaliPacketFactory.CreateXWJPrtclMsg(CailEnum.CaliXWJPacketType.CAL_XWJ_GET_VOLT_CURR, boxID - 1, chlID - 1) as CaliXWJGetVoltCurr;
            if (cail != null)
            {
                cail.SampleType = sampleType;
                SendCaliZWJPacket(devType, sDevID, CailEnum.CaliPacketZWJType.CAL_ZWJ_PRTCL_XWJ_PACKET, cail, cailMessage);
            }
        }

        /// <summary>
        /// 选择校准第几段
        /// </summary>
        public void SendCaliXWJSetCaliSegment(Common.DevType.type devType, ushort sDevID, int boxID, int chlID, CailEnum.StepADType stCaliType, byte CaliSegmentID, byte CurRangeIndex, 
            byte VolRangeIndex, CailMessage cailMessage)
        {
            // Selects the segment to calibrate. Unlike the set-data method, both the current and
            // voltage range fields are taken from the caller here.
            CaliXWJSetCaliSegment cail = CaliPacketFactory.CreateXWJPrtclMsg(CailEnum.CaliXWJPacketType.CAL_XWJ_SET_CAL_SEGMENT, boxID - 1, chlID - 1) as CaliXWJSetCaliSegment;
            if (cail != null)
            {
                // CaliType is the StepADType enum value narrowed to a byte.
                cail.CaliType = (byte)stCaliType;
                cail.CaliSegment = CaliSegmentID;
                cail.CurRangeType = CurRangeIndex;
                cail.VolRangeType = VolRangeIndex;
                SendCaliZWJPacket(devType, sDevID, CailEnum.CaliPacketZWJType.CAL_ZWJ_PRTCL_XWJ_PACKET, cail, cailMessage);
            }
        }

        /// <summary>
        /// 发送获取计算K/B的数据
        /// </summary>
        public void SendCaliXWJGetCaliData(Common.DevType.type devType, ushort sDevID, int boxID, int chlID, CailEnum.StepADType stCaliType, byte CaliSegmentIndex, byte rangeIndex, CailMessage cailMessage)
        {
            // Requests the data used to compute K and B for one channel, segment and range.
            CaliXWJGetCaliData cail = CaliPacketFactory.CreateXWJPrtclMsg(CailEnum.CaliXWJPacketType.CAL_XWJ_GET_CALI_DATA, boxID - 1, chlID - 1) as CaliXWJGetCaliData;
            if (cail != null)
            {
                cail.rangeIndex = rangeIndex; 
                cail.CaliType = (byte)stCaliType;
                cail.CaliSegmentIndex = CaliSegmentIndex;
                // Type, range and segment are recorded on cailMessage as well as on the packet, so
                // the message carries all three selectors. For example, rangeIndex 2 and segment 1
                // set nRangeIndex 2 and nSegIndex 1.
                cailMessage.stepADType = stCaliType;
                cailMessage.nRangeIndex = (int)rangeIndex;
                cailMessage.nSegIndex = (int)CaliSegmentIndex;
                SendCaliZWJPacket(devType, sDevID, CailEnum.CaliPacketZWJType.CAL_ZWJ_PRTCL_XWJ_PACKET, cail, cailMessage);
            }
        }

        /// <summary>
        /// 设置通道关断
        /// </summary>
        public void SendCaliXWJSetChannelShut(Common.DevType.type devType, ushort sDevID, int boxID, int chlID, CailMessage cailMessage)
        {
            // Channel-level command with no payload beyond the addressing the factory sets.
            CaliXWJPacket cail = CaliPacketFactory.CreateXWJPrtclMsg(CailEnum.CaliXWJPacketType.CAL_XWJ_SET_CHANNEL_SHUT, boxID - 1, chlID - 1);
            SendCaliZWJPacket(devType, sDevID, CailEnum.CaliPacketZWJType.CAL_ZWJ_PRTCL_XWJ_PACKET, cail, cailMessage);
        }

        /// <summary>
        /// 获取进入993M测量电压
        /// </summary>
        public void SendCaliXWJGetAucChannelValue(Common.DevType.type devType, ushort sDevID, int boxID, int chlID, CailMessage cailMessage)
        {
            // Channel-level request with no extra fields.
            CaliXWJPacket cail = CaliPacketFactory.CreateXWJPrtclMsg(CailEnum.CaliXWJPacketType.CAL_XWJ_GET_AUC_CHANNEL_VALUE, boxID - 1, chlID - 1);
            SendCaliZWJPacket(devType, sDevID, CailEnum.CaliPacketZWJType.CAL_ZWJ_PRTCL_XWJ_PACKET, cail, cailMessage);
        }

        /// <summary>
        /// 获取温度
        /// </summary>
        public void SendCaliXWJGetTemperatureValue(Common.DevType.type devType, ushort sDevID, int boxID, CailMessage cailMessage)
        {
            // Box-level request: channel index 0 and no payload.
            CaliXWJPacket cail = CaliPacketFactory.CreateXWJPrtclMsg(CailEnum.CaliXWJPacketType.CAL_XWJ_GET_TEMP_VALUE, boxID - 1, 0);
            SendCaliZWJPacket(devType, sDevID, CailEnum.CaliPacketZWJType.CAL_ZWJ_PRTCL_XWJ_PACKET, cail, cailMessage);
        }

        /// <summary>
        /// 设置热敏电阻表
        /// </summary>
        public void SendCaliXWJSetTresistorTable(Common.DevType.type devType, UInt16 sDevID, int boxID, byte PackageNo, byte SensorType, Int16 MaxTemprature,
         Int16 MinTemprature, byte TempratuACKace, CailMessage cailMessage)
        {
            // This overload fills the header fields of the table packet: package number, sensor
            // type, the temperature range and TempratuACKace. The Data0 to Data6 fields keep
            // whatever the factory set.
            CaliXWJSetTresistorTable g_CaliXWJSetTresistorTable = CaliPacketFactory.CreateXWJPrtclMsg(CailEnum.CaliXWJPacketType.CAL_XWJ_SET_TRESISTOR_TABLE, boxID - 1, 0) as CaliXWJSetTresistorTable;
            if (g_CaliXWJSetTresistorTable != null)
            {
                g_CaliXWJSetTresistorTable.PackageNo = PackageNo;
                g_CaliXWJSetTresistorTable.SensorType = SensorType;
                g_CaliXWJSetTresistorTable.MaxTemprature = MaxTemprature;
                g_CaliXWJSetTresistorTable.MinTemprature = MinTemprature;
                g_CaliXWJSetTresistorTable.TempratuACKace = TempratuACKace;
                SendCaliZWJPacket(devType, sDevID, CailEnum.CaliPacketZWJType.CAL_ZWJ_PRTCL_XWJ_PACKET, g_CaliXWJSetTresistorTable, cailMessage);
            }
        }

        /// <summary>
        /// 设置热敏电阻表
        /// </summary>
        public void SendCaliXWJSetTresistorTable(Common.DevType.type devType, UInt16 sDevID, int boxID, byte PackageNo, byte SensorType, Int16 Res, int[] Data, CailMessage cailMessage)
        {
            // This overload fills the seven data fields from Data[0] through Data[6], using the
            // same packet type as the header overload. Data must have at least seven elements or
            // an IndexOutOfRangeException is thrown before sending; elements past index 6 are
            // ignored.
            CaliXWJSetTresistorTable g_CaliXWJSetTresistorTable = CaliPacketFactory.CreateXWJPrtclMsg(CailEnum.CaliXWJPacketType.CAL_XWJ_SET_TRESISTOR_TABLE, boxID - 1, 0) as CaliXWJSetTresistorTable;
            if (g_CaliXWJSetTresistorTable != null)
            {
                g_CaliXWJSetTresistorTable.PackageNo = PackageNo;
                g_CaliXWJSetTresistorTable.SensorType = SensorType;
                g_CaliXWJSetTresistorTable.Data0 = Data[0];
                g_CaliXWJSetTresistorTable.Data1 = Data[1];
                g_CaliXWJSetTresistorTable.Data2 = Data[2];
                g_CaliXWJSetTresistorTable.Data3 = Data[3];
                g_CaliXWJSetTresistorTable.Data4 = Data[4];
                g_CaliXWJSetTresistorTable.Data5 = Data[5];
                g_CaliXWJSetTresistorTable.Data6 = Data[6];
                SendCaliZWJPacket(devType, sDevID, CailEnum.CaliPacketZWJType.CAL_ZWJ_PRTCL_XWJ_PACKET, g_CaliXWJSetTresistorTable, cailMessage);
            }
        }

        /// <summary>
        /// 设备校验OK,并回传Flag字符串
        /// </summary>
        public void SendCaliXWJCheckOperaResult(Common.DevType.type devType, UInt16 sDevID, int boxID, int chlID, CailMessage cailMessage)
        {
            // Channel-level packet with no extra fields, sent as the factory built it.
            CaliXWJPacket packet = CaliPacketFactory.CreateXWJPrtclMsg(CailEnum.CaliXWJPacketType.CAL_XWJ_CHECK_OPERA_FLAG_RESULT, boxID - 1, chlID - 1);
            SendCaliZWJPacket(devType, sDevID, CailEnum.CaliPacketZWJType.CAL_ZWJ_PRTCL_XWJ_PACKET, packet, cailMessage);
        }

        /// <summary>
        /// 进入校准
        /// </summary>
        public void SendCaliXWJBeginCali(Common.DevType.type devType, UInt16 sDevID, int boxID, int chlID, CailMessage cailMessage)
        {
            // Channel-level command that enters calibration for the addressed channel.
            CaliXWJPacket packet = CaliPacketFactory.CreateXWJPrtclMsg(CailEnum.CaliXWJPacketType.CAL_XWJ_BEGIN_CALI, boxID - 1, chlID - 1);
            SendCaliZWJPacket(devType, sDevID, CailEnum.CaliPacketZWJType.CAL_ZWJ_PRTCL_XWJ_PACKET, packet, cailMessage);
        }

        /// <summary>
        /// 退出校准
        /// </summary>
        public void SendCaliXWJEndCali(Common.DevType.type devType, UInt16 sDevID, int boxID, int chlID, CailMessage cailMessage)
        {
            // Channel-level command that leaves calibration for the addressed channel.
            CaliXWJPacket packet = CaliPacketFactory.CreateXWJPrtclMsg(CailEnum.CaliXWJPacketType.CAL_XWJ_END_CALI, boxID - 1, chlID - 1);
            SendCaliZWJPacket(devType, sDevID, CailEnum.CaliPacketZWJType.CAL_ZWJ_PRTCL_XWJ_PACKET, packet, cailMessage);
        }

        /// <summary>
        /// 初始化EEPROM
        /// </summary>
        public void SendCaliXWJInitEEPROM(Common.DevType.type devType, UInt16 sDevID, int boxID, CailMessage cailMessage)
        {
            // Box-level command built with the CAL_XWJ_INIT_M25PXX packet type; nothing else is
            // set.
            CaliXWJPacket packet = CaliPacketFactory.CreateXWJPrtclMsg(CailEnum.CaliXWJPacketType.CAL_XWJ_INIT_M25PXX, boxID - 1, 0);
            SendCaliZWJPacket(devType, sDevID, CailEnum.CaliPacketZWJType.CAL_ZWJ_PRTCL_XWJ_PACKET, packet, cailMessage);
        }

        /// <summary>
        /// 配置热敏电阻类型
        /// </summary>
        public void SendCaliXWJSetTempType(Common.DevType.type devType, ushort sDevID, int boxID, CailEnum.AuxTempType auxTempType, CailMessage cailMessage)
        {
            CaliXWJSetTempType setTempType = CaliPacketFactory.CreateXWJPrtclMsg(CailEnum.CaliXWJPacketType.CAL_XWJ_SET_TEMP_TYPE, boxID - 1, 0) as CaliXWJSetTempType;
            if (setTempType != null)
            {
                // The AuxTempType value is narrowed to a byte for the packet.
                setTempType.TempType = (byte)auxTempType;
                SendCaliZWJPacket(devType, sDevID, CailEnum.CaliPacketZWJType.CAL_ZWJ_PRTCL_XWJ_PACKET, setTempType, cailMessage);
            }
        }

        /// <summary>
        /// 设备有效量程数
        /// </summary>
        public void SendCaliXWJSetValidRangeNum(Common.DevType.type devType, ushort sDevID, int boxID, byte VolRangeNum, byte CurRangeNum, CailMessage cailMessage)
        {
            // Both range counts are copied unchanged into one box-level packet.
            CaliXWJSetValidRangeNum setValidRangeNum = CaliPacketFactory.CreateXWJPrtclMsg(CailEnum.CaliXWJPacketType.CAL_XWJ_SET_VALID_RANGE_NUM, boxID - 1, 0) as CaliXWJSetValidRangeNum;
            if (setValidRangeNum != null)
            {
                setValidRangeNum.VolRangeNum = VolRangeNum;
                setValidRangeNum.CurRangeNum = CurRangeNum;
                SendCaliZWJPacket(devType, sDevID, CailEnum.CaliPacketZWJType.CAL_ZWJ_PRTCL_XWJ_PACKET, setValidRangeNum, cailMessage);
            }
        }

        /// <summary>
        /// 读取或设置设备采样率
        /// 主机使用到的节点类型 0x0000--主控箱模块 	0x0001--主控箱模块 	0x0002--从控箱模块 	0x0010--马达采集–模块（预留） 	0x0011--温湿度模块（预留）
        /// 0x0012--密集单体模块（预留） 	0x0020--辅助箱模块
        /// </summary>
        public void SendCaliXWJSetDevConfig(Common.DevType.type devType, UInt16 sDevID, int boxID, byte readOrSet, CailBox box, CailMessage cailMessage,
            byte btSampleRate = 0, byte btCVDSupport = 0, byte btLogicChlNum = 0, byte btLogicStart = 0, byte btDesignChlNum = 0)
        {
            // Box-level packet. readOrSet is always copied, but Type and the payload depend on the
            // box type and on readOrSet.
            CaliXWJSetDevConfig setDevConfig = CaliPacketFactory.CreateXWJPrtclMsg(CailEnum.CaliXWJPacketType.CAL_XWJ_SET_DEV_CONFIG, boxID - 1, 0) as CaliXWJSetDevConfig;
            if (setDevConfig != null)
            {
                setDevConfig.readOrSet = readOrSet;
                // MODE_24 sets Type 0, and MODE_DMM marks the packet as a meter device with Type
                // 0x9. For any other box type neither field is assigned here.
                if (box.boxType == CailEnum.BoxType.MODE_24)
                {
                    setDevConfig.Type = 0;
                }
                else if (box.boxType == CailEnum.BoxType.MODE_DMM)
                {
                    setDevConfig.isMeterDev = true;
                    setDevConfig.Type = 0x9;
                }

                // Only readOrSet 1 fills the payload. Any other value sends just readOrSet and
                // Type, so the optional byte arguments go unused in that case.
                if (readOrSet == 1)
                {
                    // The optional byte arguments are used only for MODE_24 boxes.
                    if (box.boxType == CailEnum.BoxType.MODE_24)
                    {
                        setDevConfig.SampleRate = btSampleRate;
                        setDevConfig.CVDSupport = btCVDSupport;
                        setDevConfig.LogicChlNum = btLogicChlNum;
                        setDevConfig.LogicStart = btLogicStart;
                        setDevConfig.DesignChlNum = btDesignChlNum;
                    }
                    else if (box.boxType == CailEnum.BoxType.MODE_DMM)
                    {
                        // For MODE_DMM the meter settings come from the CailBox object, not from
                        // the method's optional arguments.
                        setDevConfig.MultimeterVoltRange = box.MeterVoltRange;
                        setDevConfig.MultimeterVoltPrecision = box.MeterVoltPrecision;
                        setDevConfig.MultimeterCurrRange = box.MeterCurrRange;
                        setDevConfig.MultimeterCurrPrecision = box.MeterCurrPrecision;
                        // SplitFlow is converted to an ohm display value, multiplied by 10000 and
                        // truncated to uint. For example, 0.25 gives 2500 and 1.23456 gives 12345.
                        setDevConfig.ResistanceValue = (uint)(SystemUnit.ToDisplayValue(box.SplitFlow, Common.Unit.UnitIndex.Ohm) * 10000);
                        setDevConfig.XWJSampleType = box.MeterSampleType;
                    }
                }
                SendCaliZWJPacket(devType, sDevID, CailEnum.CaliPacketZWJType.CAL_ZWJ_PRTCL_XWJ_PACKET, setDevConfig, cailMessage);
            }
        }

        /// <summary>
        /// 获取硬件版本和采样功能
        /// </summary>
        public  void SendCaliXWJGetFixInfo(Common.DevType.type devType, ushort sDevID, int boxID,  CailEnum.eGetFixInfo  InfoType,CailMessage cailMessage)
        {
            CaliXWJGetFixInfo fixInfo = CaliPacketFactory.CreateXWJPrtclMsg(CailEnum.CaliXWJPacketType.CAL_XWJ_GET_HWSWITCH_SAMP_FUNCTION, boxID - 1, 0) as CaliXWJGetFixInfo;
            if (fixInfo != null)
            {
                // The eGetFixInfo value, narrowed to a byte, selects which fixed information the
                // box reports.
                fixInfo.infoType = (byte)InfoType;
                SendCaliZWJPacket(devType, sDevID, CailEnum.CaliPacketZWJType.CAL_ZWJ_PRTCL_XWJ_PACKET, fixInfo, cailMessage);
            }
        }

        /// <summary>
        /// 设备电源控制报文
        /// </summary>
        public void SendSendCaliXWJCtrlPower(Common.DevType.type devType, ushort sDevID, int boxID, byte LayerID,byte plantPos, bool bPower, CailMessage cailMessage)
        {
            // Box-level power command; LayerID and plantPos locate the target and go into Floor
            // and PlantPlace.
            CaliXWJCtrlPower cail = CaliPacketFactory.CreateXWJPrtclMsg(CailEnum.CaliXWJPacketType.CAL_XWJ_CTRL_POWER, boxID - 1, 0) as CaliXWJCtrlPower;
            if (cail != null)
            {
                cail.Floor = LayerID;
                // The flag is inverted on the wire: bPower true sends Status 0x00 and false sends
                // 0x01.
                cail.Status = bPower ? (byte)0x00 : (byte)0x01;
                cail.PlantPlace = plantPos;
                // BoardAddr is fixed at 0x20 whatever the arguments are.
                cail.BoardAddr = 0x20;
                SendCaliZWJPacket(devType, sDevID, CailEnum.CaliPacketZWJType.CAL_ZWJ_PRTCL_XWJ_PACKET, cail, cailMessage);
            }
        }

        /// <summary>
        /// 判断设备是否具有某功能
        /// </summary>
        public void SendCaliXWJPeculiarFunction(Common.DevType.type devType, ushort sDevID, int boxID, CailMessage cailMessage)
        {
            // Box-level query with no payload.
            CaliXWJPacket cail = CaliPacketFactory.CreateXWJPrtclMsg(CailEnum.CaliXWJPacketType.CAL_XWJ_DEVICE_PECULIAR_FUNCTION, boxID - 1, 0);
            SendCaliZWJPacket(devType, sDevID, CailEnum.CaliPacketZWJType.CAL_ZWJ_PRTCL_XWJ_PACKET, cail, cailMessage);
        }

        /// <summary>
        /// Overload that sends only the command selector; the eight offset fields keep the
        /// factory's values.
        /// </summary>
        public void SendCaliXWGetAuxTempOffsetOrPresure(Common.DevType.type devType, UInt16 sDevID, int boxID, CailEnum.GetOrSetPresureOrTemp cmdType, CailMessage cailMessage)
        {
            CaliXWJPresureOrTempSet packet = CaliPacketFactory.CreateXWJPrtclMsg(CailEnum.CaliXWJPacketType.CAL_XWJ_GET_TEMP_PRESURE_VALUE, boxID - 1, 0) as CaliXWJPresureOrTempSet;
            // CmdType stores the GetOrSetPresureOrTemp enum directly.
            packet.CmdType = cmdType;
            SendCaliZWJPacket(devType, sDevID, CailEnum.CaliPacketZWJType.CAL_ZWJ_PRTCL_XWJ_PACKET, packet, cailMessage);
        }

        /// <summary>
        /// Overload that also carries eight per-channel offsets, copied in order so that
        /// arraryChnl[0] goes to tempOffset1 and arraryChnl[7] to tempOffset8.
        /// </summary>
        public void SendCaliXWGetAuxTempOffsetOrPresure(Common.DevType.type devType, UInt16 sDevID, int boxID, CailEnum.GetOrSetPresureOrTemp cmdType, short[] arraryChnl, CailMessage cailMessage)
        {
            CaliXWJPresureOrTempSet packet = CaliPacketFactory.CreateXWJPrtclMsg(CailEnum.CaliXWJPacketType.CAL_XWJ_GET_TEMP_PRESURE_VALUE, boxID - 1, 0) as CaliXWJPresureOrTempSet;
            packet.CmdType = cmdType;
            // arraryChnl needs at least eight elements or indexing throws before sending; any
            // extra elements are ignored.
            packet.tempOffset1 = arraryChnl[0];
            packet.tempOffset2 = arraryChnl[1];
            packet.tempOffset3 = arraryChnl[2];
            packet.tempOffset4 = arraryChnl[3];
            packet.tempOffset5 = arraryChnl[4];
            packet.tempOffset6 = arraryChnl[5];
            packet.tempOffset7 = arraryChnl[6];
            packet.tempOffset8 = arraryChnl[7];
            SendCaliZWJPacket(devType, sDevID, CailEnum.CaliPacketZWJType.CAL_ZWJ_PRTCL_XWJ_PACKET, packet, cailMessage);
        }

        ////////////////////////////////////////////////////////下面是ToolSpac相关/////////////////////////////////////////////////////////

        /// <summary>
        /// 设置工装模式
        /// </summary>
        public void SendCaliXWJSetToolMode(Common.DevType.type devType, ushort sDevID, int boxID, int chlID, byte calmode, byte nRangeIndex, CailMessage cailMessage)
        {
            // Channel-level tool-mode command.
            CaliXWJSetToolMode cail = CaliPacketFactory.CreateXWJPrtclMsg(CailEnum.CaliXWJPacketType.CAL_XWJ_SET_TOOL_MODE, boxID - 1, chlID - 1) as CaliXWJSetToolMode;
            if (cail != null)
            {
                // VolRef is always sent as 0; calmode and nRangeIndex are copied unchanged.
                cail.VolRef = 0;
                cail.CalMode = calmode;
                cail.range = nRangeIndex;
                SendCaliZWJPacket(devType, sDevID, CailEnum.CaliPacketZWJType.CAL_ZWJ_PRTCL_XWJ_PACKET, cail, cailMessage);
            }
        }

        /// <summary>
        /// 设置工装输出电压
        /// </summary>
        public void SendCaliXWJSetToolOutPutVoltage(Common.DevType.type devType, ushort sDevID, int boxID, int chlID, double Voltage, byte PwrSrcType, CailMessage cailMessage)
        {
            // Channel-level output-voltage command for the tool.
            CaliXWJSetToolOutPutVoltage cail = CaliPacketFactory.CreateXWJPrtclMsg(CailEnum.CaliXWJPacketType.CAL_XWJ_SET_TOOL_OUT_PUT_VOLTAGE, boxID - 1, chlID - 1) as CaliXWJSetToolOutPutVoltage;
            if (cail != null)
            {
                // The voltage is converted to a display value in volts and cast to uint, which
                // drops the fraction, so 3.97 is sent as 3.
                cail.Voltage = (uint)SystemUnit.ToDisplayValue(Voltage, Common.Unit.UnitIndex.V);
                // PwrSrcType is copied unchanged.
                cail.PwrSrcType = PwrSrcType;
                SendCaliZWJPacket(devType, sDevID, CailEnum.CaliPacketZWJType.CAL_ZWJ_PRTCL_XWJ_PACKET, cail, cailMessage);
            }
        }

        /// <summary>
        /// 获取993M信息
        /// </summary>
        public void SendCaliXWJGetMeterValue(Common.DevType.type devType, ushort sDevID, int boxID, CailMessage cailMessage)
        {
            // Box-level request with no payload.
            CaliXWJPacket cail = CaliPacketFactory.CreateXWJPrtclMsg(CailEnum.CaliXWJPacketType.CAL_XWJ_GET_METER_VALUE, boxID - 1, 0);
            SendCaliZWJPacket(devType, sDevID, CailEnum.CaliPacketZWJType.CAL_ZWJ_PRTCL_XWJ_PACKET, cail, cailMessage);
        }

        /// <summary>
        /// 获取内阻值
        /// </summary>
        public void SendCaliXWJGetResisValue(Common.DevType.type devType, ushort sDevID, int boxID, byte iRangeIndex, CailMessage cailMessage)
        {
            // Box-level impedance request for one range.
            CaliXWJGetResisValue cail = CaliPacketFactory.CreateXWJPrtclMsg(CailEnum.CaliXWJPacketType.CAL_XWJ_GET_IMPEDANCE_VALUE, boxID - 1, 0) as CaliXWJGetResisValue;
            if (cail != null)
            {
                cail.rangeIndexNum = iRangeIndex;
                // The same range index is stored on cailMessage, so the message carries the range
                // the request was made for.
                cailMessage.nRangeIndex = iRangeIndex;
                SendCaliZWJPacket(devType, sDevID, CailEnum.CaliPacketZWJType.CAL_ZWJ_PRTCL_XWJ_PACKET, cail, cailMessage);
            }
        }

        /// <summary>
        /// 设置内阻量程补偿值
        /// </summary>
        public void SendCaliXWJSetResisValue(Common.DevType.type devType, UInt16 sDevID, int boxID, byte iRangeIndex, double dImpedance, CailMessage cailMessage)
        {
            // Box-level command that writes a compensation value for one impedance range.
            CaliXWJSetResisValue cail = CaliPacketFactory.CreateXWJPrtclMsg(CailEnum.CaliXWJPacketType.CAL_XWJ_SET_IMPEDANCE_VALUE, boxID - 1, 0) as CaliXWJSetResisValue;
            if (cail != null)
            {
                cail.rangeIndexNum = iRangeIndex;
                // The impedance is converted to an ohm display value before encoding.
                double temp = SystemUnit.ToDisplayValue(dImpedance, Common.Unit.UnitIndex.Ohm);
                // The double is narrowed to a float, keeping about seven significant digits.
                // BitConverter then turns it into four bytes in the machine's byte order, as
                // reported by BitConverter.IsLittleEndian.
                cail.NewValue = BitConverter.GetBytes(Convert.ToSingle(temp));
                SendCaliZWJPacket(devType, sDevID, CailEnum.CaliPacketZWJType.CAL_ZWJ_PRTCL_XWJ_PACKET, cail, cailMessage);
            }
        }
    }
}
