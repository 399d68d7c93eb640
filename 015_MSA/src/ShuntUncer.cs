/*
 * Estimates the expanded uncertainty of a shunt resistance from four components: stability,
 * temperature coefficient, power coefficient and calibration. The components use the
 * ResistanceTabel row whose current matches NominalCurrent. Each raw value is a ppm fraction of
 * CalibrationVlue, or an absolute value for calibration. Each is divided by its factor, combined
 * by root-sum-square and scaled by K3. Results are exposed through read-only properties and are
 * valid only after Calculate.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MSA
{
    /// <summary>
    /// 分流器不确定度计算
    /// </summary>
    public class ShuntUncer
    {
        #region 属性
        /// <summary>
        /// 稳定性分量
        /// </summary>
        public double stabilityget
        {
            get
            {
                return _stability;
            }
        }
        /// <summary>
        /// These *Values properties hold raw components before division; Calculate overwrites them.
        /// </summary>
        public double stabilitygetValues { get; set; }


        /// <summary>
        /// 温度系数分量
        /// </summary>
        public double temperatureCoefficient
        {
            get
            {
                return _temperatureCoefficient;
            }
        }
        public double temperatureCoefficientValues { get; set; }



        /// <summary>
        /// 功率系数分量
        /// </summary>
        public double powerCoefficient
        {
            get
            {
                return _powerCoefficient;
            }
        }
        public double powerCoefficientValues { get; set; }



        /// <summary>
        /// 校准不确定度
        /// </summary>
        public double calibrationUncertainty
        {
            get
            {
                return _calibrationUncertainty;
            }
        }
        public double calibrationUncertaintyValues { get; set; }

        /// <summary>
        /// 合成不确定度
        /// </summary>
        public double syntheticUncertainty
        {
            get
            {
                return _syntheticUncertainty;
            }
        }

        /// <summary>
        /// 扩展不确定度
        /// </summary>
        public double dExtendedUncertainty
        {
            get
            {
                return _dExtendedUncertainty;
            }
        }

        /// <summary>
        /// 计算不确定度
        /// </summary>
        public void Calculate(ShuntUncerConfig suc, double NominalCurrent)
        {
            // Current is matched by exact double equality against shutCurrent.
            List<ResistanceTabel> lsr = suc.listResistanceTabel.Where(f => f.shutCurrent == NominalCurrent).ToList();
            if (lsr.Count < 1)
            {
                throw new Exception(string.Format("电流:{0}A,对应的电阻表不存在", NominalCurrent));
            }
            ResistanceTabel rt = lsr[0];
            // Humidity above 50% adds 20 ppm to the stability factor; exactly 50 adds nothing.
            int a = suc.humidity > 50 ? 20 : 0;

            // For example, 0.800019 Ω with factor 5 ppm at 60% humidity gives 25 ppm, about 2.0e-5
            // Ω.
            stabilitygetValues = suc.CalibrationVlue * (rt.stabilityFactor + a) / 1000000;

            _stability = stabilitygetValues / suc.K1;//稳定性

            double tDiff = Math.Abs(suc.CaliTempe - suc.StandardTemp);//温度差标

            // Only the excess beyond DeltaTCal counts. With the defaults, 21.9 °C against a
            // standard of 20 °C is a 1.9 °C difference, which is below 5, so this component is
            // zero.
            double tempTemp = tDiff > suc.DeltaTCal ? tDiff - suc.DeltaTCal : 0;

            temperatureCoefficientValues = suc.CalibrationVlue * rt.temperatureCoefficient / 1000000 * tempTemp;
            // Dividing by UniformK (√3 by default) treats the limit as a rectangular distribution.
            _temperatureCoefficient = temperatureCoefficientValues / suc.UniformK;//温度系数

            // directMethod is the enum's default value; if msaPowerFactor holds neither value,
            // _powerCoefficient keeps its earlier value.
            if (suc.msaPowerFactor == MSAEnum.ePowerFactor.directMethod)//直接方法
            {
                powerCoefficientValues = suc.CalibrationVlue * rt.powerFactor / 1000000;
                _powerCoefficient = powerCoefficientValues / suc.UniformK;//功率系数
            }
            else if (suc.msaPowerFactor == MSAEnum.ePowerFactor.FactorCoefficientMethod)//功率系数方法
            {
                // For the defaults, 1 - (0.8/1)² = 0.36. A measured current above nominal makes
                // this negative, but the term is squared later.
                double tU = 1 - Math.Pow(suc.MeasureCurrent / NominalCurrent, 2);
                powerCoefficientValues = suc.CalibrationVlue * rt.powerFactor / 1000000 * tU;
                _powerCoefficient = powerCoefficientValues / suc.UniformK;//功率系数
            }

            // "Absolute" uses ExtendedUncertainty as is; any other string, including the default
            // "Relative", reads it as ppm of CalibrationVlue.
            if (suc.UncType == "Absolute")
            {
                calibrationUncertaintyValues = suc.ExtendedUncertainty;
            }
            else
            {
                calibrationUncertaintyValues = suc.CalibrationVlue * suc.ExtendedUncertainty / 1000000;
            }

            _calibrationUncertainty = calibrationUncertaintyValues / suc.K2;//校准不确定度

            // Sum of squared standard components; its root is the combined uncertainty, expanded
            // by K3.
            double minA = Math.Pow(_stability, 2) + Math.Pow(_temperatureCoefficient, 2) + Math.Pow(_powerCoefficient, 2) + Math.Pow(_calibrationUncertainty, 2);
            _syntheticUncertainty = Math.Sqrt(minA);//合成不确定度
            _dExtendedUncertainty = _syntheticUncertainty * suc.K3;//扩展不确定度
        }
        #endregion
        #region 字段
        /// <summary>
        /// 稳定性
        /// </summary>
        private double _stability;
        /// <summary>
        /// 温度系数
        /// </summary>
        private double _temperatureCoefficient;
        /// <summary>
        /// 功率系数
        /// </summary>
        private double _powerCoefficient;
        /// <summary>
        /// 校准不确定度
        /// </summary>
        private double _calibrationUncertainty;
        /// <summary>
        /// 合成不确定度
        /// </summary>
        private double _syntheticUncertainty;
        /// <summary>
        /// 扩展不确定度
        /// </summary>
        private double _dExtendedUncertainty;
        #endregion
    }
}
