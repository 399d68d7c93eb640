/*
 * Estimates the expanded uncertainty of a calibrator or meter voltage reading from four standard
 * components: stability, repeatability, resolution and calibration. Calculate must run
 * CalcStability first, because CalcStability sets multVolRangeValues and _dMinNumber. Later steps
 * depend on both of those values. The components are combined by root-sum-square and multiplied by
 * K3. An exception is thrown when the chosen range has no technical-indicator row or no
 * calibration row.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MSA
{
    /// <summary>
    /// 多功能校准仪不确定度评估模型（模型可通用做万用表）
    /// </summary>
    public class MultUncer
    {
        #region Methods (1) 

        // Public Methods (1) 

        /// <summary>
        /// 计算
        /// </summary>
        /// <param name="muc"></param>
        public void Calculate(MultUncerConfig muc)
        {
            // Divides by K1 to turn the spec limit into a standard uncertainty.
            dComponentStabilityValues = CalcStability(muc);//计算稳定性分量
            _dComponentStability = dComponentStabilityValues / muc.K1;
            // The resolution step is 10 to the minus digit count. For example, Resolution 6 with
            // an NPLC MedianImpact of 1 gives 5 digits, so the step is 1e-5.
            double minimum = Math.Pow(10, -_dMinNumber);//最分辨率
            // Repeatability takes the full resolution step as its standard value, without any
            // divisor.
            _dComponentRepetitive = minimum;

            dComponentResolutionValues = minimum;
            // One step treated as a uniform distribution gives step/√12; 1e-5 gives about 2.89e-6.
            _dComponentResolution = dComponentResolutionValues / Math.Sqrt(12);

            // Range is matched by exact double equality, so the value must be identical to the
            // chosen dvRange.
            List<MeterCaliUncert> m = muc.mUncDCV.Where(f => f.Range == multVolRangeValues).ToList();//获取量程中的标称值
            if (m.Count < 1)
            {
                throw new Exception(string.Format("直连电压量程:{0},对应的不确定度数据不存在", multVolRangeValues));
            }
            // "Absolute" takes U95 as is, and "Relative_ppm" scales it by RealValues/1e6. Any
            // other string, including the default "Relative_%", is treated as percent. For
            // example, 10 ppm at 2.5 V gives 2.5e-5 V.
            if (muc.UncType == "Absolute")//U95绝对误差
            {
                dComponentCaliValues = m[0].CUncV;
            }
            else if (muc.UncType == "Relative_ppm")//U95的单位为ppm
            {
                dComponentCaliValues = muc.RealValues * m[0].CUncV / 1000000;
            }
            else//标准单位%
            {
                dComponentCaliValues = muc.RealValues * m[0].CUncV / 100;
            }
            _dComponentCali = dComponentCaliValues / muc.K2;


            // Squares and adds the four standard components; the square root is then scaled by K3.
            double a = Math.Pow(_dComponentRepetitive, 2) + Math.Pow(_dComponentResolution, 2) + Math.Pow(_dComponentCali, 2) + Math.Pow(_dComponentStability, 2);
            _dSyntheticUncertainty = Math.Sqrt(a);//计算合成不确定度
            _dExtendedUncertainty = _dSyntheticUncertainty * muc.K3;
        }

        /// <summary>
        /// 计算稳定性
        /// </summary>
        /// <param name="multUncerConfig"></param>
        /// <returns></returns>
        private double CalcStability(MultUncerConfig multUncerConfig)
        {
            // Range selection uses SetValues, while the spec terms below scale with RealValues.
            List<double> dDCVRanges = multUncerConfig.listTechnicalIndicators.Select(f => f.dvRange).ToList();//获取量程中的标称值
            // When no range fits, this is -1; the lookup below then finds no row and throws,
            // unless a row itself has range -1.
            multVolRangeValues = DVrangeDealWith.GetCurrVolRange(multUncerConfig.SetValues, dDCVRanges);

            List<TechnicalIndicators> tty = multUncerConfig.listTechnicalIndicators.Where(f => f.dvRange == multVolRangeValues).ToList();//获取量程中的标称值
            if (tty.Count < 1)
            {
                throw new Exception(string.Format("直连电压量程:{0},对应的技术指标不存在", multVolRangeValues));
            }
            TechnicalIndicators t = tty[0];
            _dMinNumber = t.Resolution;//最小分辨率
            // Spec figures are in percent unless the row is flagged as ppm.
            int nRatio = 100;
            if (t.UnitIsPPM == true)
            {
                nRatio = 1000 * 1000;
            }

            // Reading term plus range term plus fixed term. For example, 10 ppm of 2.5 plus 2 ppm
            // of range 10 gives 4.5e-5, plus Fixation.
            double dStability = t.dReadValue / nRatio * multUncerConfig.RealValues + t.dRangeValue / nRatio * multVolRangeValues + t.Fixation;


            //温度对稳定性分量的影响=校准时的温度减去当前温度>5度的要考虑
            double DeltaTemp = 0;
            // Only the temperature excess beyond the row's DeltaTCal counts. For example, 30 °C
            // against 23 °C with DeltaTCal 5 gives 2, which scales the temperature term.
            double diff = Math.Abs(multUncerConfig.currTemp - multUncerConfig.StandardTemp) - t.DeltaTCal;
            if (diff > 0)
            {
                DeltaTemp = t.dTempReadValue / nRatio * multUncerConfig.RealValues + t.dTempRangeValue / nRatio * multVolRangeValues;
                DeltaTemp = DeltaTemp * diff;
            }

            //NPLC对稳定性分量的影响
            double dNPLC = 0;
            // nPLC must match exactly; with no match there is no NPLC term and the resolution
            // digits stay unchanged.
            List<NPLCErrorValue> nplc = multUncerConfig.listNPLCErrorValue.Where(f => f.nPLC == multUncerConfig.nPLC).ToList();//获取NPLC的值
            if (nplc.Count > 0)
            {
                NPLCErrorValue n = nplc[0];
                dNPLC = n.ReadNPLC / nRatio * multUncerConfig.RealValues + n.RangeNPLC / nRatio * multVolRangeValues + n.Fixation;
                _dMinNumber -= n.MedianImpact;
            }

            return dStability + DeltaTemp + dNPLC;
        }
        #endregion Methods 

        #region Properties (7) 

        /// <summary>
        /// 复现性分量
        /// </summary>
        public double dComponentRepetitive
        {
            get { return _dComponentRepetitive; }
        }

        /// <summary>
        /// 分辨分量值
        /// </summary>
        public double dComponentResolution
        {
            get { return _dComponentResolution; }
        }
        /// <summary>
        /// These *Values properties hold the raw components before the coverage-factor divisors;
        /// Calculate overwrites them on each call.
        /// </summary>
        public double dComponentResolutionValues { get; set; }

        /// <summary>
        /// 校准分量
        /// </summary>
        public double dComponentCali
        {
            get { return _dComponentCali; }
        }
        public double dComponentCaliValues { get; set; }
        /// <summary>
        /// 稳定性分量
        /// </summary>
        public double dComponentStability
        {
            get { return _dComponentStability; }
        }
        public double dComponentStabilityValues { get; set; }

        /// <summary>
        /// 合成不确定度
        /// </summary>
        public double dSyntheticUncertainty
        {
            get { return _dSyntheticUncertainty; }
        }


        /// <summary>
        /// 扩展不确定度
        /// </summary>
        public double dExtendedUncertainty
        {
            get { return _dExtendedUncertainty; }
        }
        /// <summary>
        /// The default of 6 is replaced by the row's Resolution whenever CalcStability finds a row.
        /// </summary>
        private double _dMinNumber { get; set; } = 6;

        /// <summary>
        /// Set by CalcStability to the range limit chosen from the technical indicators.
        /// </summary>
        public double multVolRangeValues { get; set; }
        #endregion Properties 

        #region Fields (6) 

        /// <summary>
        /// 复现性分量
        /// </summary>
        private double _dComponentRepetitive;
        /// <summary>
        /// 分辨分量
        /// </summary>
        private double _dComponentResolution;

        /// <summary>
        /// 校准分量
        /// </summary>
        private double _dComponentCali;

        /// <summary>
        /// 稳定性分量 
        /// </summary>
        private double _dComponentStability;
        /// <summary>
        /// 合成不确定度
        /// </summary>
        private double _dSyntheticUncertainty;

        /// <summary>
        /// 扩展不确定度 
        /// </summary>
        private double _dExtendedUncertainty;

        #endregion Fields 
    }
}
