/*
 * Derives linear calibration coefficients (K slopes and B offsets) for one channel, range and
 * segment from two measured points, checks them against device limits, and stores them in the
 * box's KB record. CalculateKB loads the point data into fields shared by all other members and
 * then picks one of two paths. AUX_BAT_CURR uses a show-to-meter fit that writes only the AD pair.
 * Every other type fits set→meter (DA) and meter→show (AD). The checks fill errStr and bError and
 * can mark the stored record's state ERR. The finished record gets state ERR or VER from bError,
 * and DoWriteKb later decides from that state whether to send it to the device.
 */
using System;
using Common;
using Common.Cail;
using Common.Cail.Calculate;
using Common.BramedorCalculation;
using Common.Resource;

namespace DorveMex.BLL
{
    /// <summary>
    /// 系数校准计算
    /// </summary>
    public class DoCalculateKB
    {
        private CaliSystemConfig _configCali;       //仪器校准参数设置
        private CaliChannel _caliChl;
        private CailBox _toolBox;                   //当前箱子 

        private double _lowSetValue;                //设定低值
        private double _higSetValue;                //设定高值
        private double _lowShowValue;               //显示低值
        private double _higShowValue;               //显示高值
        private double _lowMeterValue;              //万用表低值
        private double _higMeterValue;              //万用表高值
        /// <summary>
        /// Public and assigned only in CalculateKB. It selects the segment of every KB record read
        /// or written, and segment 2 additionally gets the overflow check in CalculateKBValue.
        /// </summary>
        public int _segIndex = 0;
        private byte _caliType;                     //校准类型
        private int _rangeIndex;                    //量程号
        /// <summary>
        /// Only some checks set this, and CalculateKB does not clear it, so after a failed call it
        /// holds the message from the last check that wrote one.
        /// </summary>
        public  string errStr;                         //返回错误信息
        /// <summary>
        /// Reset to false at the start of each CalculateKB. Soft checks set it and let the
        /// calculation finish; the final record state is then ERR instead of VER, and the method
        /// returns false.
        /// </summary>
        public  bool   bError;                          //是否错误
        /// <summary>
        /// 设定低值
        /// </summary>
        public double lowSetValue { get { return _lowSetValue; } }
        /// <summary>
        /// 设定高值
        /// </summary>
        public double higSetValue { get { return _higSetValue; } }
        /// <summary>
        /// 显示低值
        /// </summary>
        public double lowShowValue { get { return _lowShowValue; } }
        /// <summary>
        /// 显示高值
        /// </summary>
        public double higShowValue { get { return _higShowValue; } }
        /// <summary>
        /// 万用表低值
        /// </summary>
        public double lowMeterValue { get { return _lowMeterValue; } }
        /// <summary>
        /// 万用表高值
        /// </summary>
        public double higMeterValue { get { return _higMeterValue; } }

        /// <summary>
        /// 构造 
        /// </summary>
        /// <param name="configCali">仪器校准参数设置</param>
        public DoCalculateKB(CaliSystemConfig configCali)
        {
            _configCali = configCali;
        }

        /// <summary>
        /// 计算系数
        /// </summary>
        /// <param name="lowCaliDate">低点校准数据</param>
        /// <param name="highCaliDate">高点校准数据</param>
        /// <returns>计算结果</returns>
        public bool CalculateKB(CaliGridDate lowCaliDate, CaliGridDate highCaliDate)
        {
            // Channel, box, type, range and segment come from the low point only; the high point
            // contributes just its set, show and meter readings.
            _caliChl = lowCaliDate.caliChl;
            _toolBox = lowCaliDate.toolBox;
            _caliType = lowCaliDate.byCaliType;
            _rangeIndex = lowCaliDate.nRangeIndex;
            _segIndex = lowCaliDate.segIndex;

            _lowSetValue = lowCaliDate.SetValue;
            _lowShowValue = lowCaliDate.ShowValue;
            _lowMeterValue = lowCaliDate.MeterValue;

            _higSetValue = highCaliDate.SetValue;
            _higShowValue = highCaliDate.ShowValue;
            _higMeterValue = highCaliDate.MeterValue;

            bError = false;
            // AUX_BAT_CURR takes its own path that skips the sign check. Every other type goes
            // through the sign check and the two-slope fit.
            if (_caliType == CaliType.AUX_BAT_CURR)
            {
                return DoAccountAuxKB();
            }
            else
            {
                return DoAccountKB();
            }
        }
///-----------------------------------------
        /// <summary>
        /// 计算KB
        /// </summary>
        /// <returns>计算是否通过</returns>
        private bool DoAccountKB()
        {
            double cfgRangeVal = BoxCalc.GetRangeVal(_caliChl.Box, _rangeIndex, _caliType);

            // Runs before any division so that equal readings never reach the slope formulas; on
            // failure the record is already marked ERR.
            if (!IsValueTooClose()) return false;
            // Sets bError only, without aborting, so a sign problem still produces coefficients
            // but stores them with state ERR.
            JudgePlusMinusHaveErr(_caliType);
            if (!CalculateKBValue(cfgRangeVal)) return false;

            return true;
        }

        /// <summary>
        /// 计算辅助KB
        /// </summary>
        /// <returns>计算是否通过</returns>
        private bool DoAccountAuxKB()
        {
            double cfgRangeVal = BoxCalc.GetRangeVal(_caliChl.Box, _rangeIndex, _caliType);

            if (!IsValueTooClose()) return false;
            if (!CalculateAuxKBValue(cfgRangeVal)) return false;
            return true;
        }

        /// <summary>
        /// 计算辅助KB值
        /// </summary>
        /// <param name="rangeVal">量程值</param>
        /// <returns></returns>
        private bool CalculateAuxKBValue(double rangeVal)
        {
            // Any exception, including the unsupported-type throw in SetAuxKBValueByCalType, is
            // turned into a false result.
            try
            {
                double StandK = BoxKBCalc.GetStandardKValue(_caliChl.Box); //设备标准K值

                double AD_Shift = 0;
                double DA_Shift = 0;

                // Slope from display to multimeter. For example, show 1000/5000 and meter
                // 1010/5050 give 4040/4000 = 1.01, and the offset is 1010 − 1.01·1000 = 0.
                double denominator = (_higMeterValue - _lowMeterValue) / (_higShowValue - _lowShowValue);
                DA_Shift = _lowMeterValue - (float)denominator * _lowShowValue;
                StandK = StandK * denominator;
                // The offset in engineering units is converted to device counts for the AD side
                // using the range value; the DA pair is not fitted on this path.
                AD_Shift = BoxKBCalc.CurrentFloatToLong(_caliChl.Box, DA_Shift, rangeVal, Common.Cail.CailEnum.DA_ADType.AD);
                double StandK1 = BoxKBCalc.GetStandardKValue(_caliChl.Box); //设备标准AD_K值
                // K is accepted only within half to twice the standard K. With a standard K of
                // 1000, a slope of 1.01 gives 1010 and passes, while a slope of 2.5 gives 2500 and
                // is rejected with no coefficients stored.
                if (StandK < StandK1 / 2 || StandK > StandK1 * 2)
                {
                    KValueError();
                    return false;
                }
                long stlBMax = BoxKBCalc.GetMaxJudgeBValue(_caliChl.Box, Common.Cail.CailEnum.DA_ADType.AD);
                // An offset beyond ±limit is a soft error: the record is marked ERR, but the
                // coefficients are still computed and stored.
                if (AD_Shift > stlBMax || AD_Shift < -stlBMax)
                {
                    SetKBStateByCalType(Common.Cail.CailEnum.KBValueStatus.ERR);
                    bError = true;
                }
                Judge5PercentValue();
                // Rounds to the nearest integer for positive K; for example, 1010.6 becomes 1011.
                Int32 intK2 = (Int32)(StandK + 0.5);

                // Without the 24-bit compatibility flag, a negative offset is stored as its
                // magnitude plus 128; for example, −5 becomes 133.
                if (!_caliChl.Box.HighPrecision_24_Compatibility)
                {
                    if (AD_Shift < 0)
                        AD_Shift = -AD_Shift + 128;
                }

                int DA_K = 0;
                byte uc = 0;
                // The two ref arguments only receive the record's previous DA values; AD_K and
                // AD_B go to the parameters documented as dShift2 and K2.
                SetAuxKBValueByCalType(ref DA_K, ref uc, intK2, AD_Shift);
                return !bError;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 根据校准类型设置辅助KB值
        /// </summary>
        /// <param name="lDisplayShift1">一点值2, 三点是DA_K</param>
        /// <param name="ucK1">DA_B</param>
        /// <param name="dShift2">AD_K</param>
        /// <param name="K2">AD_B</param>
        private void SetAuxKBValueByCalType(ref int lDisplayShift1, ref byte ucK1, Int32 dShift2, double K2)
        {
            Common.Cail.Calculate.KBValue kbStatusCopy = null;
            // Only the two types served by the DV record are accepted. Any other type throws, and
            // the caller turns that into a false result.
            if (_caliType == CaliType.CHG_BAT_VOLT || _caliType == CaliType.AUX_BAT_CURR)
            {
                kbStatusCopy = BoxKBCalc.GetChlDVKBVal(_caliChl.Box, _caliChl.ChlID, _rangeIndex, _segIndex);
            }
            else
            {
                throw new Exception(Resource.SetTheTypeThatTheKBValueDoesNotSupport + _caliType.ToString());
            }
            // Called before any field of the record is changed, so the temporary copy still holds
            // the values from before this calibration.
            kbStatusCopy.l_Save_Temp_Copy();
            lDisplayShift1 = kbStatusCopy.lDA_K;
            ucK1 = (byte)kbStatusCopy.lDA_B;            

            kbStatusCopy.lAD_K = dShift2;
            kbStatusCopy.lAD_B = (int)K2;
            kbStatusCopy.bIsCalibrate = true;
            // The state is taken from bError as it stands after every check in
            // CalculateAuxKBValue.
            if (bError)
                kbStatusCopy.nState = Common.Cail.CailEnum.KBValueStatus.ERR;
            else
                kbStatusCopy.nState = Common.Cail.CailEnum.KBValueStatus.VER;

            // Both branches reset the DA pair to the standard K with a zero offset, so this path
            // leaves the DA side uncalibrated and changes only AD.
            if (_caliType == CaliType.CHG_BAT_VOLT)
            {
                kbStatusCopy.lDA_K = BoxKBCalc.GetStandardKValue(_caliChl.Box);
                kbStatusCopy.lDA_B = 0;
            }
            else if (_caliType == CaliType.AUX_BAT_CURR)
            {
                kbStatusCopy.lDA_K = BoxKBCalc.GetStandardKValue(_caliChl.Box);
                kbStatusCopy.lDA_B = 0;
            }
            BoxKBCalc.SetChlDVKBVal(_caliChl.Box, _caliChl.ChlID, _rangeIndex, _segIndex, kbStatusCopy);
        }


        /// <summary>
        /// 计算KB或者KB
        /// </summary>
        /// <param name="rangeVal">量程值</param>
        /// <returns>计算是否通过</returns>
        private bool CalculateKBValue(double rangeVal)
        {
            try
            {
                float DA_B = 0;
                float AD_B = 0;
                float tempDA_B = 0;
                float tempAD_B = 0;

                double intK = BoxKBCalc.GetStandardKValue(_caliChl.Box); //设备标准K值
                double intK1 = BoxKBCalc.GetStandardKValue(_caliChl.Box); //设备标准AD_K值

                // The magnitudes of the readings are used, so negative readings (as CHG_BAT_CURR
                // requires) are fitted like positive ones; the signs have already been checked in
                // JudgePlusMinusHaveErr.
                double fDABit = Math.Abs(_lowMeterValue);
                double fDABit2 = Math.Abs(_higMeterValue);
                double fADBit = Math.Abs(_lowShowValue);
                double fADBit2 = Math.Abs(_higShowValue);

                // tempK maps meter to set (DA side), and tempK1 maps show to meter (AD side). For
                // example, set 1000/4000 and meter 1002/4006 give tempK = 3000/3004 ≈ 0.9987 and
                // tempDA_B ≈ 1000 − 0.9987·1002 ≈ −0.67.
                float tempK = (float)(_higSetValue - _lowSetValue) / (float)(fDABit2 - fDABit);
                float tempK1 = (float)(fDABit2 - fDABit) / (float)(fADBit2 - fADBit);
                tempDA_B = (float)_lowSetValue - (float)(tempK * fDABit);
                tempAD_B = (float)fDABit - (float)(tempK1 * fADBit);

                // Scales the standard K by the fitted slope; a slope of 1 leaves the standard K
                // unchanged.
                intK *= tempK;
                intK1 *= tempK1;
                DA_B = BoxKBCalc.CurrentFloatToLong(_caliChl.Box, tempDA_B, rangeVal, CailEnum.DA_ADType.DA);
                AD_B = BoxKBCalc.CurrentFloatToLong(_caliChl.Box, tempAD_B, rangeVal, CailEnum.DA_ADType.AD);
                int intK2 = BoxKBCalc.GetStandardKValue(_caliChl.Box); //设备标准AD_K值
                int intK3 = BoxKBCalc.GetStandardKValue(_caliChl.Box); //设备标准AD_K值
                // intK2/2 is integer division (a standard K of 1001 gives a lower bound of 500). A
                // K outside half-to-double of the standard aborts without writing coefficients.
                if (intK < intK2 / 2 || intK > intK2 * 2 || intK1 < intK3 / 2 || intK1 > intK3 * 2)
                {
                    KValueError();
                    return false;
                }
                // An offset beyond ±limit on either side is logged and clamped by ReplaceBValue,
                // which always returns true. The calculation therefore continues with the clamped
                // offsets and an ERR state.
                if (DA_B > BoxKBCalc.GetMaxJudgeBValue(_caliChl.Box, CailEnum.DA_ADType.DA) ||
                    DA_B < -BoxKBCalc.GetMaxJudgeBValue(_caliChl.Box, CailEnum.DA_ADType.DA) ||
                    AD_B > BoxKBCalc.GetMaxJudgeBValue(_caliChl.Box, CailEnum.DA_ADType.AD) ||
                    AD_B < -BoxKBCalc.GetMaxJudgeBValue(_caliChl.Box, CailEnum.DA_ADType.AD))
                {
                    LogNC.LogErr(String.Format("DA_B:{0} AD_B:{1}", DA_B, AD_B));
                    if (!ReplaceBValue(ref DA_B, ref AD_B, ref bError))
                    {
                        return false;
                    }
                }
                // Only segment 2 is checked for overflow at the high set point, and only for the
                // DA side.
                if (_segIndex == 2)
                {
                    if (ValIsOverflow14BIT((long)(intK + 0.5), (int)DA_B, _higSetValue, rangeVal, CailEnum.DA_ADType.DA))
                    {
                        errStr = String.Format(Resource.XWJDAWillOverKBCalcuNotPass);
                        SetKBStateByCalType(Common.Cail.CailEnum.KBValueStatus.ERR);
                        bError = true;
                    }
                }
                // Each reading must lie within half of its set value. For example, a low set of
                // 1000 with a meter magnitude of 1600 differs by 600 > 500 and is flagged.
                if (Math.Abs(_lowSetValue - fDABit) > _lowSetValue / 2 || Math.Abs(_higSetValue - fDABit2) > _higSetValue / 2
                    || Math.Abs(_lowSetValue - fADBit) > _lowSetValue / 2 || Math.Abs(_higSetValue - fADBit2) > _higSetValue / 2
                    )
                {
                    SetKBStateByCalType(Common.Cail.CailEnum.KBValueStatus.ERR);
                    errStr = string.Format(Resource1.CaliModeGiveUpCalculation, CaliType.Text(CaliType.GetType(_caliType)));
                    bError = true;
                }

                Judge5PercentValue();

                // K is rounded here, after all range checks, while the B values are truncated
                // toward zero later by the Int32 casts in SetKBValueByCalType.
                Int32 intK2_ = (Int32)(intK + 0.5);
                Int32 intK3_ = (Int32)(intK1 + 0.5);
                SetKBValueByCalType(intK2_, DA_B, intK3_, AD_B);

                return !bError;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 根据校准类型设置K和B值
        /// </summary>
        /// <param name="DA_K">DAK</param>
        /// <param name="DA_B">DAB</param>
        /// <param name="AD_K">ADK</param>
        /// <param name="AD_B">ADB</param>
        private void SetKBValueByCalType(Int32 DA_K, float DA_B, Int32 AD_K, float AD_B)
        {
            Common.Cail.Calculate.KBValue kbStatusCopy = null;
            Common.Cail.Calculate.KBValue kbStatusCopyDV = null;

            // Same type-to-record mapping as SetKBStateByCalType and DoWriteKb.Write: CHG_VOLT→CV,
            // CHG_CURR→CC, CHG_BAT_VOLT→DV, CHG_BAT_CURR→DC. Any other type throws, which
            // CalculateKBValue turns into a false result.
            switch (_caliType)
            {
                case CaliType.CHG_VOLT:
                    // When the configuration for this box says DV is not calibrated separately,
                    // the DV record receives the same coefficients as CV. CHG_CURR mirrors into DC
                    // in the same way.
                    if (Oter.GetNoCaliDV(_configCali, _toolBox))
                    {
                        kbStatusCopyDV = BoxKBCalc.GetChlDVKBVal(_caliChl.Box, _caliChl.ChlID, _rangeIndex, _segIndex);
                    }
                    kbStatusCopy = BoxKBCalc.GetChlCVKBVal(_caliChl.Box, _caliChl.ChlID, _rangeIndex, _segIndex);
                    break;
                case CaliType.CHG_CURR:
                    if (Oter.GetNoCaliDC(_configCali, _toolBox))
                    {
                        kbStatusCopyDV = BoxKBCalc.GetChlDCKBVal(_caliChl.Box, _caliChl.ChlID, _rangeIndex, _segIndex);
                    }
                    kbStatusCopy = BoxKBCalc.GetChlCCKBVal(_caliChl.Box, _caliChl.ChlID, _rangeIndex, _segIndex);
                    break;
                case CaliType.CHG_BAT_VOLT:
                    kbStatusCopy = BoxKBCalc.GetChlDVKBVal(_caliChl.Box, _caliChl.ChlID, _rangeIndex, _segIndex);
                    break;
                case CaliType.CHG_BAT_CURR:
                    kbStatusCopy = BoxKBCalc.GetChlDCKBVal(_caliChl.Box, _caliChl.ChlID, _rangeIndex, _segIndex);
                    break;
                default:
                    throw new Exception(Resource.NotCurrentlySupportedSetKBInfo + "： " + _caliType.ToString());
            }
            // The state is set before l_Save_Temp_Copy, so the temporary copy already carries the
            // new state but still holds the old K and B values.
            if (bError)
                kbStatusCopy.nState = Common.Cail.CailEnum.KBValueStatus.ERR;
            else
                kbStatusCopy.nState = Common.Cail.CailEnum.KBValueStatus.VER;
            kbStatusCopy.l_Save_Temp_Copy();
            kbStatusCopy.lDA_K = DA_K;
            kbStatusCopy.lAD_K = AD_K;
            kbStatusCopy.lDA_B = (Int32)DA_B;
            kbStatusCopy.lAD_B = (Int32)AD_B;
            kbStatusCopy.bIsCalibrate = true;
            if (kbStatusCopyDV != null)
            {
                if (bError)
                    kbStatusCopyDV.nState = Common.Cail.CailEnum.KBValueStatus.ERR;
                else
                    kbStatusCopyDV.nState = Common.Cail.CailEnum.KBValueStatus.VER;
                kbStatusCopyDV.l_Save_Temp_Copy();
                kbStatusCopyDV.lDA_K = DA_K;
                kbStatusCopyDV.lAD_K = AD_K;
                kbStatusCopyDV.lDA_B = (Int32)DA_B;
                kbStatusCopyDV.lAD_B = (Int32)AD_B;
                kbStatusCopyDV.bIsCalibrate = true;
            }
            switch (_caliType)
            {
                case CaliType.CHG_VOLT:
                    // The mirrored record is written back only if the mirroring condition still
                    // holds and the record was fetched in the first switch.
                    if (Oter.GetNoCaliDV(_configCali, _toolBox) && kbStatusCopyDV != null)
                    {
                        BoxKBCalc.SetChlDVKBVal(_caliChl.Box, _caliChl.ChlID, _rangeIndex, _segIndex, kbStatusCopyDV);
                    }
                    BoxKBCalc.SetChlCVKBVal(_caliChl.Box, _caliChl.ChlID, _rangeIndex, _segIndex, kbStatusCopy);
                    break;
                case CaliType.CHG_CURR:
                    if (Oter.GetNoCaliDC(_configCali, _toolBox) && kbStatusCopyDV != null)
                    {
                        BoxKBCalc.SetChlDCKBVal(_caliChl.Box, _caliChl.ChlID, _rangeIndex, _segIndex, kbStatusCopyDV);
                    }
                    BoxKBCalc.SetChlCCKBVal(_caliChl.Box, _caliChl.ChlID, _rangeIndex, _segIndex, kbStatusCopy);
                    break;
                case CaliType.CHG_BAT_VOLT:
                    BoxKBCalc.SetChlDVKBVal(_caliChl.Box, _caliChl.ChlID, _rangeIndex, _segIndex, kbStatusCopy);
                    break;
                case CaliType.CHG_BAT_CURR:
                    BoxKBCalc.SetChlDCKBVal(_caliChl.Box, _caliChl.ChlID, _rangeIndex, _segIndex, kbStatusCopy);
                    break;
                default:
                    throw new Exception(Resource.NotCurrentlySupportedSetKBInfo + "： " + _caliType.ToString());
            }
        }
        private void Judge5PercentValue()
        {
            // Applies only to these three types. Each reading must be within 5% of the box's
            // maximum voltage range of its set value; with a maximum of 5000, that is 250. Failure
            // sets bError without changing the stored state.
            if (_caliType == CaliType.CHG_BAT_VOLT || _caliType == CaliType.DCIR_CALI || _caliType == CaliType.AUX_BAT_CURR)
            {
                double tempLowSet = _lowSetValue;

                double fRangeMax = BoxCalc.GetBoxMaxVoltRangeVal(_caliChl.Box);
                if (Math.Abs(tempLowSet - _lowMeterValue) > fRangeMax / 20 ||
                    Math.Abs(_higSetValue - _higMeterValue) > fRangeMax / 20 ||
                    Math.Abs(_lowSetValue - _lowShowValue) > fRangeMax / 20 ||
                    Math.Abs(_higSetValue - _higShowValue) > fRangeMax / 20
                    )
                {
                    errStr = string.Format(Resource1.CaliModeValueExceeds5GiveUpCalcul,
                                                  CaliType.Text(CaliType.GetType(_caliType)));
                    bError = true;
                }
            }
        }

        /// <summary>
        /// 计算出来的数值如果超过14位时候，表示不正常
        /// </summary>
        /// <param name="dwFirst">值</param>
        /// <param name="nShift">定点值</param>
        /// <param name="fSetVal2">第二个设置减去第一个设置的差值</param>
        /// <param name="nRange">量程</param>
        private bool ValIsOverflow14BIT(long dwFirst, Int32 nShift, Double fSetVal2, double nRange, Common.Cail.CailEnum.DA_ADType type)
        {
            // MaxBit is the largest unsigned value that fits in the device's bit width; 16 bits
            // give 65535.
            int Bit = BoxKBCalc.GetBitNum(_caliChl.Box, type);
            long MaxBit = (long)Math.Pow(2, Bit) - 1;
            double tempVal = fSetVal2;

            // A set point of exactly 90% of the range is treated as full range. The equality check
            // is exact, so only that exact double value matches.
            if (fSetVal2 == nRange * 0.9)
                tempVal = (float)nRange;

            // The number of shifted terms grows with the set point's share of the range. With 16
            // bits, a full-range set gives (int)(16 + 0.9) = 16, and a half-range set gives
            // (int)8.9 = 8.
            int nNum = (int)(((tempVal / (nRange) * Bit) + 0.9));  //个数
            long dwFirstTmp = 0;
            // Adds K, then K halved, then halved again, and so on: K = 1000 with three terms gives
            // 1000 + 500 + 250 = 1750.
            for (int i = 0; i < nNum; i++)
            {
                dwFirstTmp += dwFirst;
                dwFirst >>= 1;
            }

            int DAorAD_BBit = BoxKBCalc.GetBBitNum(_caliChl.Box, type);
            dwFirstTmp >>= DAorAD_BBit;
            dwFirstTmp += nShift;
            // Overflow means the shifted sum plus the offset exceeds MaxBit widened by the
            // configured precision margin for this calibration type.
            return dwFirstTmp > MaxBit + MaxBit * CaliCallMethod.GetCaliTypePrecisRange(_configCali, this._caliType);
        }

        /// <summary>
        /// 替代B值
        /// </summary>
        /// <param name="DA_B">DAB</param>
        /// <param name="AD_B">ADB</param>
        /// <param name="bError">错误</param>
        private bool ReplaceBValue(ref float DA_B, ref float AD_B, ref bool bError)
        {
            // Clamps each offset to its ±limit. It always reports success, but it marks the stored
            // record ERR and sets bError, so the final state is ERR.
            errStr = Resource.CalculationResultIsMissingBitsUseCriticalValueToReplaceIt;
            SetKBStateByCalType(Common.Cail.CailEnum.KBValueStatus.ERR);
            long DAMaxB = BoxKBCalc.GetMaxJudgeBValue(_caliChl.Box, CailEnum.DA_ADType.DA);
            long ADMaxB = BoxKBCalc.GetMaxJudgeBValue(_caliChl.Box, CailEnum.DA_ADType.AD);
            DA_B = PublicDefine.GetFloatMin(DA_B, DAMaxB);
            DA_B = PublicDefine.GetFloatMax(DA_B, -DAMaxB);
            AD_B = PublicDefine.GetFloatMin(AD_B, ADMaxB);
            AD_B = PublicDefine.GetFloatMax(AD_B, -ADMaxB);
            bError = true;
            return true;
        }

        /// <summary>
        /// KB计算出错
        /// </summary>
        private void KValueError()
        {
            // Unlike the soft checks, this does not set bError; the callers return false right
            // after calling it.
            errStr = Resource.CalculaResultHasBitLossPleaseCheckTheDataOf2SamplingPointsCarefully;
            SetKBStateByCalType(CailEnum.KBValueStatus.ERR);            
        }

        /// <summary>
        /// 判断是否正负极有问题
        /// </summary>
        /// <param name="nType">KB类型</param>
        private void JudgePlusMinusHaveErr(byte nType)
        {
            // Values above zero are rejected for CHG_BAT_CURR; the types in the second check
            // reject values below zero. Zero passes both checks.
            if (nType == CaliType.CHG_BAT_CURR)//放电校准不做正数
            {
                if (_lowMeterValue > 0 || _lowShowValue > 0 || _higMeterValue > 0 || _higShowValue > 0)
                {
                    errStr = string.Format(ResourceN.CaliModeNegativeGiveUpCalcu, CaliType.Text(CaliType.GetType(nType)), _lowShowValue, _higShowValue, _lowMeterValue, _higMeterValue);
                    bError = true;
                }
            }

            if (nType == CaliType.CHG_VOLT || nType == CaliType.CHG_CURR || nType == CaliType.CHG_BAT_VOLT || nType == CaliType.AUX_BAT_CURR || nType == CaliType.DCIR_DISCALI || nType == CaliType.DCIR_CALI || nType == CaliType.CONT)
            {      
                //充电不做负数校准
                if (_lowMeterValue < 0 || _lowShowValue < 0 || _higMeterValue < 0 || _higShowValue < 0)
                {
                    errStr = string.Format(ResourceN.CaliModePositiveGiveUpCalcu, CaliType.Text(CaliType.GetType(nType)), _lowShowValue, _higShowValue, _lowMeterValue, _higMeterValue);
                    bError = true;
                }
            }
        }

        /// <summary>
        /// 判断两点是否靠近
        /// </summary>
        private bool IsValueTooClose()
        {
            // Equal meter readings or equal show readings would divide by zero in the slope
            // formulas, so the pair is refused and the record is marked ERR.
            if (CalRange.DoubleEquals(_lowMeterValue, _higMeterValue) || CalRange.DoubleEquals(_lowShowValue, _higShowValue))
            {
                errStr = string.Format(ResourceN.CaliModeSimilarGiveUpCalcu, _lowMeterValue, _higMeterValue, _lowShowValue, _higShowValue);
                SetKBStateByCalType(CailEnum.KBValueStatus.ERR);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 根据不同的校准类型设置KB状态
        /// </summary>
        /// <param name="nState">KB状态</param>
        private void SetKBStateByCalType(CailEnum.KBValueStatus nState)
        {
            // Reads the record, changes only its state, and writes it back. For any unlisted type
            // it throws; because IsValueTooClose calls this outside a try block, that exception
            // leaves CalculateKB.
            switch (_caliType)
            {
                case CaliType.CHG_VOLT:
                    Common.Cail.Calculate.KBValue kbValueCV = BoxKBCalc.GetChlCVKBVal(_caliChl.Box, _caliChl.ChlID, _rangeIndex, _segIndex);
                    kbValueCV.nState = nState;
                    BoxKBCalc.SetChlCVKBVal(_caliChl.Box, _caliChl.ChlID, _rangeIndex, _segIndex, kbValueCV);
                    // Mirrors the state into DV (or DC below) under the same condition that
                    // SetKBValueByCalType uses to copy coefficients there.
                    if (Oter.GetNoCaliDV(_configCali, _toolBox))
                    {
                        Common.Cail.Calculate.KBValue kbValueDV = BoxKBCalc.GetChlDVKBVal(_caliChl.Box, _caliChl.ChlID, _rangeIndex, _segIndex);
                        kbValueDV.nState = nState;
                        BoxKBCalc.SetChlDVKBVal(_caliChl.Box, _caliChl.ChlID, _rangeIndex, _segIndex, kbValueDV);
                    }
                    break;
                case CaliType.CHG_CURR:
                    Common.Cail.Calculate.KBValue kbValueCC = BoxKBCalc.GetChlCCKBVal(_caliChl.Box, _caliChl.ChlID, _rangeIndex, _segIndex);
                    kbValueCC.nState = nState;
                    BoxKBCalc.SetChlCCKBVal(_caliChl.Box, _caliChl.ChlID, _rangeIndex, _segIndex, kbValueCC);
                    if (Oter.GetNoCaliDC(_configCali, _toolBox))
                    {
                        Common.Cail.Calculate.KBValue kbValueDC = BoxKBCalc.GetChlDCKBVal(_caliChl.Box, _caliChl.ChlID, _rangeIndex, _segIndex);
                        kbValueDC.nState = nState;
                        BoxKBCalc.SetChlDCKBVal(_caliChl.Box, _caliChl.ChlID, _rangeIndex, _segIndex, kbValueDC);
                    }
                    break;
                case CaliType.CHG_BAT_VOLT:
                case CaliType.AUX_BAT_CURR:

                    Common.Cail.Calculate.KBValue kbValueDVChgBatt = BoxKBCalc.GetChlDVKBVal(_caliChl.Box, _caliChl.ChlID, _rangeIndex, _segIndex);
                    kbValueDVChgBatt.nState = nState;
                    BoxKBCalc.SetChlDVKBVal(_caliChl.Box, _caliChl.ChlID, _rangeIndex, _segIndex, kbValueDVChgBatt);
                    break;
                case CaliType.CHG_BAT_CURR:
                    Common.Cail.Calculate.KBValue kbValueDCChgBatt = BoxKBCalc.GetChlDCKBVal(_caliChl.Box, _caliChl.ChlID, _rangeIndex, _segIndex);
                    kbValueDCChgBatt.nState = nState;
                    BoxKBCalc.SetChlDCKBVal(_caliChl.Box, _caliChl.ChlID, _rangeIndex, _segIndex, kbValueDCChgBatt);
                    break;
                default:
                    throw new Exception(Resource.NotCurrentlySupportedSetKBInfo + "： " + _caliType.ToString());
            }
        }
    }
}
