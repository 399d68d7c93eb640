/*
 * Sends calibration coefficients already computed into the box's KB records to the device, one
 * channel, range and segment at a time. Write maps the calibration type to the CV, CC, DV or DC
 * record in the same way as DoCalculateKB, including the extra DV or DC write when the
 * configuration says that record is not calibrated separately. Before each device write,
 * bKBValueStatus decides whether the record may be sent. A successful write is followed by
 * l_Save_Copy on the record, and a failed one is logged through the tip log. Every refusal or
 * failure is reported as false to the caller.
 */
using Common;
using Common.Cail;
using Common.Cail.Calculate;
using Common.Log;
using Common.Resource;

namespace DorveMex.BLL
{
    /// <summary>
    /// 写系数  到下位机或者软件
    /// </summary>
    public class DoWriteKb
    {
        /// <summary>
        /// When false, bKBValueStatus skips all state checks and sends the record after
        /// Before_Copy_After instead of refusing it.
        /// </summary>
        private bool _bImportKBValue = true;    //导入KB
        public bool IsImportKBValue { set { _bImportKBValue = value; } }

        private CaliSystemConfig _configCali;       //仪器校准参数设置
        private CaliFunction _caliFunction;         //校准功能
        private ITipLog _logInfo;

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="configCali">仪器校准参数设置</param>
        /// <param name="caliFunction">校准功能</param>
        /// <param name="logInfo">日志信息</param>
        public DoWriteKb(CaliSystemConfig configCali, CaliFunction caliFunction,ITipLog logInfo)
        {
            _configCali = configCali;
            _caliFunction = caliFunction;
            _logInfo = logInfo;
            _bImportKBValue = true; //默认写系数
        }

        /// <summary>
        /// 写系数
        /// </summary>
        /// <param name="caliChl">校准通道</param>
        /// <param name="byCaliType">校准类型</param>
        /// <param name="nRangeIndex">量程</param>
        /// <returns>是否成功</returns>
        public bool Write(CaliChannel caliChl,CailBox toolBox, byte byCaliType, byte nRangeIndex,byte segIndex)
        {
            // Both flags start true, so a record that is not written because mirroring is off does
            // not count as a failure.
            bool retCV = true;
            bool retDV = true;
            switch (byCaliType)
            {
                case CaliType.CHG_VOLT://充电电压
                    // The DV write is still attempted when the CV write fails, and the result is
                    // true only if every attempted write succeeded.
                    retCV = DoSetAdjust_CV(caliChl, byCaliType, nRangeIndex,segIndex);
                    if (Oter.GetNoCaliDV(_configCali, toolBox))
                    {
                        retDV = DoSetAdjust_DV(caliChl, byCaliType, nRangeIndex,segIndex);
                    }
                    break;
                case CaliType.CHG_CURR://充电电流
                    retCV = DoSetAdjust_CC(caliChl, byCaliType, nRangeIndex, segIndex);
                    if (Oter.GetNoCaliDC(_configCali, toolBox))
                    {
                        retDV = DoSetAdjust_DC(caliChl, byCaliType, nRangeIndex, segIndex);
                    }
                    break;
                case CaliType.CHG_BAT_VOLT://电池电压
                // AUX_BAT_CURR shares the DV record, matching where DoCalculateKB stores its
                // coefficients.
                case CaliType.AUX_BAT_CURR://辅助回路
                    retCV = DoSetAdjust_DV(caliChl, byCaliType, nRangeIndex,segIndex);
                    break;                
                case CaliType.CHG_BAT_CURR://电池电流
                    retCV = DoSetAdjust_DC(caliChl, byCaliType, nRangeIndex,segIndex);
                    break;
                default:
                    // Unsupported types are logged and refused without touching any record.
                    _logInfo.SendTip(Leaver.Error, Resource.NotCurrentlySupportedSetKBInfo + "： " + byCaliType.ToString());
                    return false;
            }
            return (retCV && retDV);
        }

        /// <summary>
        /// 写CV系数
        /// </summary>
        /// <param name="caliChl">校准通道</param>
        /// <param name="byCaliType">校准类型</param>
        /// <param name="nRangeIndex">量程</param>
        /// <returns>写是否通过</returns>
        private bool DoSetAdjust_CV(CaliChannel caliChl, byte byCaliType, byte nRangeIndex,byte segIndex)
        {
            Common.Cail.Calculate.KBValue kbTemp = BoxKBCalc.GetChlCVKBVal(caliChl.Box, caliChl.ChlID, nRangeIndex, segIndex);
            // A record refused by the gate is never sent, and the refusal has already been logged
            // inside the gate.
            if (!bKBValueStatus(kbTemp, caliChl, byCaliType, nRangeIndex,segIndex)) return false;
            string reslutStr = "";
            // The two integers and the flag passed here differ per record kind (CV 2,3,false; CC
            // 0,1,true; DV 6,7,false; DC 4,5,true). A change to one kind must keep its triple.
            if (_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID, nRangeIndex, segIndex,
                kbTemp, 2, 3, false, out reslutStr))
            {
                // Runs only after the device accepted the data.
                kbTemp.l_Save_Copy();
                return true;
            }
            else
            {
                _logInfo.SendTip(Leaver.Error, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl.ToString(), reslutStr));
                return false;
            }
        }

        /// <summary>
        /// 写CC系数
        /// </summary>
        /// <param name="caliChl">校准通道</param>
        /// <param name="byCaliType">校准类型</param>
        /// <param name="nRangeIndex">量程</param>
        /// <returns>写是否通过</returns>
        private bool DoSetAdjust_CC(CaliChannel caliChl, byte byCaliType, byte nRangeIndex, byte segIndex)
        {
            Common.Cail.Calculate.KBValue kbTemp = BoxKBCalc.GetChlCCKBVal(caliChl.Box, caliChl.ChlID, nRangeIndex, segIndex);
            if (!bKBValueStatus(kbTemp, caliChl, byCaliType, nRangeIndex,segIndex)) return false;
            string reslutStr = "";
            if (_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID, nRangeIndex, segIndex,
                kbTemp, 0, 1, true, out reslutStr))
            {
                kbTemp.l_Save_Copy();
                return true;
            }
            else
            {
                _logInfo.SendTip(Leaver.Error, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl.ToString(), reslutStr));
                return false;
            }
        }

        /// <summary>
        /// 写DV系数
        /// </summary>
        /// <param name="caliChl">校准通道</param>
        /// <param name="byCaliType">校准类型</param>
        /// <param name="nRangeIndex">量程</param>
        /// <returns>写是否通过</returns>
        private bool DoSetAdjust_DV(CaliChannel caliChl, byte byCaliType, byte nRangeIndex,byte segIndex)
        {
            Common.Cail.Calculate.KBValue kbTemp = BoxKBCalc.GetChlDVKBVal(caliChl.Box, caliChl.ChlID, nRangeIndex,segIndex);
            if (!bKBValueStatus(kbTemp, caliChl, byCaliType, nRangeIndex, segIndex)) return false;
            string reslutStr = "";
            if (_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID, nRangeIndex, segIndex, kbTemp,
                                                      6, 7, false, out reslutStr))
            {
                kbTemp.l_Save_Copy();
                return true;
            }
            else
            {
                _logInfo.SendTip(Leaver.Error, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl.ToString(), reslutStr));
                return false;
            }
        }

        /// <summary>
        /// 写DC系数
        /// </summary>
        /// <param name="caliChl">校准通道</param>
        /// <param name="byCaliType">校准类型</param>
        /// <param name="nRangeIndex">量程</param>
        /// <returns>写是否通过</returns>
        private bool DoSetAdjust_DC(CaliChannel caliChl, byte byCaliType, byte nRangeIndex,byte segIndex)
        {
            Common.Cail.Calculate.KBValue kbTemp = BoxKBCalc.GetChlDCKBVal(caliChl.Box, caliChl.ChlID, nRangeIndex,segIndex);
            if (!bKBValueStatus(kbTemp, caliChl, byCaliType, nRangeIndex, segIndex)) return false;
            string reslutStr = "";
            if (_caliFunction.SetCurrRangeChlCaliData(caliChl.Box, caliChl.ChlID, nRangeIndex, segIndex,
                kbTemp, 4, 5, true, out reslutStr))
            {
                kbTemp.l_Save_Copy();
                return true;
            }
            else
            {
                _logInfo.SendTip(Leaver.Error, string.Format(Resource2.ChlFailedToWriteBkValue, caliChl.ToString(), reslutStr));
                return false;
            }
        }

        /// <summary>
        /// 系数超出时  判断   导入新的K,B值还是恢复到原来值
        /// </summary>
        /// <param name="kbTemp"></param>
        /// <param name="caliChl"></param>
        /// <param name="byCaliType"></param>
        /// <param name="nRangeIndex"></param>
        /// <returns></returns>
        private bool bKBValueStatus(Common.Cail.Calculate.KBValue kbTemp, CaliChannel caliChl, byte byCaliType, byte nRangeIndex,byte segIndex)
        {
            // With import disabled, the record goes through Before_Copy_After and is then written
            // by the caller, bypassing the calibration and state checks below.
            if (!_bImportKBValue)
            {
                kbTemp.Before_Copy_After();
                return true;
            }
            // A record that was never calculated is refused. A record in state ERR is refused
            // unless the configuration allows writing error coefficients.
            if (!kbTemp.bIsCalibrate || (kbTemp.nState == CailEnum.KBValueStatus.ERR && !_configCali.WriteErrorKB))
            {
                _logInfo.SendTip(Leaver.Error,
                                    string.Format(
                                        ResourceN.RangeParagraphDidNotCalculateTheKbValueDoNotWrite,
                                        caliChl.ToString(), nRangeIndex + 1,
                                        segIndex+1, CaliType.GetType(byCaliType)));
                return false;
            }
            // Checked after the ERR test, so an uninitialised record gets this separate message.
            if (kbTemp.nState == CailEnum.KBValueStatus.UNINIT)
            {
                _logInfo.SendTip(Leaver.Error,
                                    string.Format(
                                        ResourceN.RangeParagraphUninitializedKbValueCalculationDoNotWrite,
                                        caliChl.ToString(), nRangeIndex + 1,
                                        segIndex + 1,
                                        CaliType.GetType(byCaliType)));
                return false;
            }
            // Marked as written before the device write takes place, so the mark is set even if
            // that write later fails.
            kbTemp.SetKBWritten();
            return true;
        }
    }
}
