/*
 * Turns the calibration configuration into numeric targets for one box range. It produces
 * adjustment segments with low and high bounds, and precision sample values, each either as a
 * percentage of the range value from BoxCalc or as absolute mA or V converted to base units.
 * GetAdjustSegm picks one of three segment gathers by the box's voltage or current period count.
 * GetAdjustPrec chooses between a fixed default percentage set and custom points. For tasks other
 * than calibration, an entry in listSubPrecisionPointCustom can override the global choice.
 * GetListCaliPointValue separately builds the list of temperature points. The class holds no
 * state; everything arrives through parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using static Common.Unit;
using Common.Cail;
using Common.Cail.Calculate;

namespace DorveMex.BLL
{
    public class CaliPeriod
    {
        /// <summary>
        /// 获取配置里的调整段落参数
        /// </summary>
        /// <param name="configCali"></param>
        /// <param name="box"></param>
        /// <param name="nRangeIndex"></param>
        /// <param name="byCaliType"></param>
        /// <param name="listCaliSegmParamValue"></param>
        /// <returns></returns>
        public bool GetAdjustSegm(
            CaliSystemConfig configCali,
            CailBox box,
            int nRangeIndex,
            byte byCaliType,
            out List<CaliSegmParamValue> listCaliSegmParamValue)
        {
            // The out list is always allocated, so a caller that gets false still receives an
            // empty list rather than null.
            listCaliSegmParamValue = new List<CaliSegmParamValue>();

            // The voltage period count is used unless the calibration type is a current type, in
            // which case the current period count is used.
            CailEnum.MultType multType = CaliType.GetMultType(byCaliType);
            int nSegmNum = box.VoltPeriodNumber;
            if (multType == CailEnum.MultType.CurrMult)
            {
                nSegmNum = box.CurrPeriodNumber;
            }

            CailEnum.CaliStype caliStype = CailEnum.GetCaliStype(byCaliType);

            // Period counts 1, 2 and 3 map to the three configured gathers; any other count,
            // including 0, returns false with an empty list.
            if (nSegmNum == 1)
            {
                return GetSegmlistCaliSegmParamValue(configCali.CaliSegmGather_1, box, nRangeIndex, caliStype, byCaliType, ref listCaliSegmParamValue);
            }
            else if (nSegmNum == 2)
            {
                return GetSegmlistCaliSegmParamValue(configCali.CaliSegmGather_2, box, nRangeIndex, caliStype, byCaliType, ref listCaliSegmParamValue);
            }
            else if (nSegmNum == 3)
            {
                return GetSegmlistCaliSegmParamValue(configCali.CaliSegmGather_3, box, nRangeIndex, caliStype, byCaliType, ref listCaliSegmParamValue);
            }
            return false;
        }

        /// <summary>
        /// 获取段落调整参数
        /// </summary>
        /// <param name="caliSegmGather"></param>
        /// <param name="box"></param>
        /// <param name="nRangeIndex"></param>
        /// <param name="byCaliType"></param>
        /// <param name="listCaliSegmParamValue"></param>
        /// <returns></returns>
        private bool GetSegmlistCaliSegmParamValue(
            CaliSegmGather caliSegmGather,
            CailBox box,
            int nRangeIndex,
            CailEnum.CaliStype caliStype,
            byte byCaliType,
            ref List<CaliSegmParamValue> listCaliSegmParamValue)
        {
            // Only selected segments whose sType matches the calibration subtype are used; if none
            // match, the method returns false.
            var listSegm = caliSegmGather.listCaliSegm.
                Where(f =>
                (f.sType == caliStype)
                &&
                (f.IsSelect == true)).ToList();
            if (listSegm.Count < 1)
            {
                return false;
            }
            if (caliSegmGather.selectValueWay == CailEnum.SelectValueWay.Ratio)
            {
                // Ratio mode scales the range value by percentages. For example, a range value of
                // 5 with lowValueRatio 10 and HighValueRatio 50 gives Low 0.5 and High 2.5.
                double dRatioValue = BoxCalc.GetRangeVal(box, nRangeIndex, byCaliType);
                foreach (var item in listSegm)
                {
                    CaliSegmParamValue caliSegmParamValue = new CaliSegmParamValue()
                    {
                        Low = dRatioValue * (item.lowValueRatio) / 100f,
                        High = dRatioValue * (item.HighValueRatio) / 100f,
                        SegmID = item.SegmID,
                    };
                    listCaliSegmParamValue.Add(caliSegmParamValue);
                }
            }
            else if (caliSegmGather.selectValueWay == CailEnum.SelectValueWay.Absolute)
            {
                // Absolute mode reads the stored bounds as mA for current types and V otherwise,
                // converting them with SystemUnit.ToBaseValue.
                CailEnum.MultType multType = CaliType.GetMultType(byCaliType);
                foreach (var item in listSegm)
                {
                    if (multType == CailEnum.MultType.CurrMult)
                    {
                        CaliSegmParamValue caliSegmParamValue = new CaliSegmParamValue()
                        {
                            Low = SystemUnit.ToBaseValue(item.lowValue, UnitIndex.mA),
                            High = SystemUnit.ToBaseValue(item.HighValue, UnitIndex.mA),
                            SegmID = item.SegmID,
                        };
                        listCaliSegmParamValue.Add(caliSegmParamValue);
                    }
                    else
                    {
                        CaliSegmParamValue caliSegmParamValue = new CaliSegmParamValue()
                        {
                            Low = SystemUnit.ToBaseValue(item.lowValue, UnitIndex.V),
                            High = SystemUnit.ToBaseValue(item.HighValue, UnitIndex.V),
                            SegmID = item.SegmID,
                        };
                        listCaliSegmParamValue.Add(caliSegmParamValue);
                    }

                }
            }
            else
            {
                // An unrecognised selection mode returns false before anything has been added.
                return false;
            }
            return true;
        }

        #region 精度采样点
        /// <summary>
        /// 获取精度参数
        /// </summary>
        /// <param name="configCali"></param>
        /// <param name="box"></param>
        /// <param name="nRangeIndex"></param>
        /// <param name="byCaliType"></param>
        /// <param name="listAdjustValue"></param>
        /// <returns></returns>
        public bool GetAdjustPrec(
            CaliSystemConfig configCali,
            CailBox box,
            int nRangeIndex,
            byte byCaliType,
            out List<double> listAdjustValue, int taskID = (int)BLL.CaliBackground.TaskType.Calibratation)
        {
            listAdjustValue = new List<double>();
            bool bRe = false;

            // For tasks other than calibration, the first listSubPrecisionPointCustom entry with
            // this TaskId decides the result, but only if it is not marked IsDefault. If its
            // select type is neither Default nor Custom, false is returned. Without such an entry,
            // the global settings below apply.
            if (taskID != (int)BLL.CaliBackground.TaskType.Calibratation)
            {
                var selectedSubSegment = configCali.listSubPrecisionPointCustom.
                    Where(f => f.TaskId == taskID).ToList();
                if (selectedSubSegment.Count > 0 &&
                    !selectedSubSegment[0].IsDefault)
                {
                    if (selectedSubSegment[0].precisionSelectType == Common.Cail.CailEnum.SelectType.Default)
                    {
                        bRe = GetAdjustPrecValue(box, nRangeIndex, byCaliType, ref listAdjustValue);
                    }
                    else if (selectedSubSegment[0].precisionSelectType == Common.Cail.CailEnum.SelectType.Custom)
                    {
                        bRe = GetAdjustPrecValueCustom(configCali, box, nRangeIndex, byCaliType, ref listAdjustValue, taskID);
                    }
                    return bRe;
                }
            }

            // Global choice: when precisionSelectType is neither Default nor Custom, the result
            // stays false with an empty list.
            if (configCali.precisionSelectType == CailEnum.SelectType.Default)
            {
                bRe = GetAdjustPrecValue(box, nRangeIndex, byCaliType, ref listAdjustValue);
            }
            else if (configCali.precisionSelectType == CailEnum.SelectType.Custom)
            {
                bRe = GetAdjustPrecValueCustom(configCali, box, nRangeIndex, byCaliType, ref listAdjustValue, 0);
            }
            return bRe;
        }

        /// <summary>
        /// 获取默认精度调整参数
        /// </summary>
        /// <param name="box"></param>
        /// <param name="nRangeIndex"></param>
        /// <param name="byCaliType"></param>
        /// <param name="listAdjustValue"></param>
        /// <returns></returns>
        private bool GetAdjustPrecValue(CailBox box,
            int nRangeIndex,
            byte byCaliType,
            ref List<double> listAdjustValue)
        {
            // Default points are fixed percentages of the range value; a range value of 10 gives
            // 0.7, 2, 4.5, 7 and 10.
            double dRangeVal = BoxCalc.GetRangeVal(box, nRangeIndex, byCaliType);
            double[] arrPoint = new double[] { 7, 20, 45, 70, 100 };
            foreach (var item in arrPoint)
            {
                listAdjustValue.Add((dRangeVal * (item)) / 100f);
            }
            return true;
        }

        /// <summary>
        /// 获取自定义精度值
        /// </summary>
        /// <param name="_configCali"></param>
        /// <param name="box"></param>
        /// <param name="nRangeIndex"></param>
        /// <param name="byCaliType"></param>
        /// <param name="listAdjustValue"></param>
        /// <returns></returns>
        private bool GetAdjustPrecValueCustom(CaliSystemConfig _configCali,
            CailBox box,
            int nRangeIndex,
            byte byCaliType,
            ref List<double> listAdjustValue,
            int taskID)
        {
            // When a per-task entry exists, its point list and value mode are used and its result
            // is returned directly. The global custom points are not tried, even if the per-task
            // list selects nothing.
            if (taskID != (int)BLL.CaliBackground.TaskType.Calibratation)
            {
                var selectedSubSegment = _configCali.listSubPrecisionPointCustom.
                    Where(f => f.TaskId == taskID).ToList();
                if (selectedSubSegment.Count > 0)
                {
                    //查找激活的分段进行调整
                    if (GetAdjustPrecValueCustomFromConfig(selectedSubSegment[0].listPrecisionPointCustom,
                            selectedSubSegment[0].precisionSelectValueWayCustom, box,
                            nRangeIndex, byCaliType, ref listAdjustValue))
                    {
                        return true;
                    }
                    return false;
                }
            }
            

            if (GetAdjustPrecValueCustomFromConfig(_configCali.listPrecisionPointCustom,
                _configCali.precisionSelectValueWayCustom, box, nRangeIndex, byCaliType, ref listAdjustValue))
            {
                return true;
            }
            return false;
        }

        private bool GetAdjustPrecValueCustomFromConfig(
            List<PrecisionPoint> listPrecisionPointCustom,
            CailEnum.SelectValueWay precisionSelectValueWayCustom,
            CailBox box,
            int nRangeIndex,
            byte byCaliType,
            ref List<double> listAdjustValue)
        {
            CaliType.eStepType caliType = CaliType.GetType(byCaliType);
            // nRangeID is one-based while nRangeIndex is zero-based, so index 0 matches points
            // with nRangeID 1.
            var list = listPrecisionPointCustom.Where(f => (f.CaliStepType == caliType) && (f.IsSelect == true)
                        && (f.nRangeID == (nRangeIndex + 1))).ToList();
            if (list.Count < 1)
            {
                return false;
            }
            if (precisionSelectValueWayCustom == CailEnum.SelectValueWay.Ratio)
            {
                double dRangeVal = BoxCalc.GetRangeVal(box, nRangeIndex, byCaliType);
                foreach (var item in list)
                {
                    // Ratio mode treats dProportion as a percentage; a range value of 4 with
                    // dProportion 25 gives 1.
                    listAdjustValue.Add(dRangeVal * (item.dProportion) / 100f);
                }
            }
            else if (precisionSelectValueWayCustom == CailEnum.SelectValueWay.Absolute)
            {
                CailEnum.MultType mutType = CaliType.GetMultType(byCaliType);
                foreach (var item in list)
                {
                    if (mutType == CailEnum.MultType.CurrMult)
                    {
                        // Absolute points are read as mA for current types and V otherwise before
                        // conversion to base units.
                        listAdjustValue.Add(SystemUnit.ToBaseValue(item.dValue, UnitIndex.mA));
                    }
                    else
                    {
                        listAdjustValue.Add(SystemUnit.ToBaseValue(item.dValue, UnitIndex.V));
                    }
                }
            }
            else
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 获取设定的采样点
        /// </summary>
        /// <param name="_configCali"></param>
        /// <returns></returns>
        public static List<PrecisionPoint> GetListCaliPointValue(CaliSystemConfig _configCali)
        {
            // Default mode builds seven selected temperature points on range 1. Each keeps the raw
            // temperature in dValue and a proportion of (t + 200) / 460 * 100, rounded to one
            // decimal; for example, 25 gives 225 / 460 * 100 = 48.9, and -40 gives 34.8.
            List<PrecisionPoint> listCaliPointValue = new List<PrecisionPoint>();
            if (_configCali.precisionSelectType == CailEnum.SelectType.Default)
            {
                //温度，定制的值
                double[] arrPointTemperature = new double[] { -40, -20, 0, 25, 45, 60, 85 };
                foreach (var item in arrPointTemperature)
                {
                    PrecisionPoint caliPointValue = new PrecisionPoint();

                    caliPointValue.IsSelect = true;
                    caliPointValue.CaliStepType = CaliType.eStepType.Temperature;
                    caliPointValue.nRangeID = 1;
                    double dProport = (item + 200) / 460.0f * 100;
                    caliPointValue.dProportion = Math.Round(dProport, 1);
                    caliPointValue.dValue = item;
                    listCaliPointValue.Add(caliPointValue);
                }
            }
            else if (_configCali.precisionSelectType == CailEnum.SelectType.Custom)
            {
                // Custom mode returns the globally configured temperature points that are
                // selected; per-task overrides are not consulted here, and any other select type
                // yields an empty list.
                listCaliPointValue = _configCali.listPrecisionPointCustom.Where(f => (f.CaliStepType == CaliType.eStepType.Temperature)
                          && (f.IsSelect == true)).ToList();
            }

            return listCaliPointValue;
        }
        #endregion
    }
}
