using System;
using System.Collections.Generic;
using MSA;
using Xunit;

namespace MSA.Tests
{
    /// <summary>
    /// The uncertainty budgets 023's calibration report asks MSA for, with inputs shaped as it
    /// gives them; expected values worked out by hand from the formulas.
    /// </summary>
    public class UncertaintyTests
    {
        /// <summary>
        /// Multimeter config as the report builds it: set value = reading, ranges ascending, K
        /// factors 2, calibration uncertainty in % of reading.
        /// </summary>
        private static MultUncerConfig MeterConfig(double volt)
        {
            MultUncerConfig muc = new MultUncerConfig();
            muc.SetValues = volt;
            muc.RealValues = volt;
            muc.nPLC = 10;
            muc.currTemp = 25;
            muc.StandardTemp = 23;
            muc.UncType = "Relative_%";
            muc.listTechnicalIndicators = new List<TechnicalIndicators>
            {
                new TechnicalIndicators { dvRange = 0.1, Resolution = 7, dReadValue = 0.005, dRangeValue = 0.0035 },
                new TechnicalIndicators { dvRange = 10, Resolution = 6, dReadValue = 0.002, dRangeValue = 0.0005 },
                new TechnicalIndicators { dvRange = 100, Resolution = 5, dReadValue = 0.0035, dRangeValue = 0.0006 },
            };
            muc.listNPLCErrorValue = new List<NPLCErrorValue>
            {
                new NPLCErrorValue { nPLC = 10, MedianImpact = 1, RangeNPLC = 0.0001 },
            };
            muc.mUncDCV = new List<MeterCaliUncert>
            {
                new MeterCaliUncert { Range = 0.1, CUncV = 0.002 },
                new MeterCaliUncert { Range = 10, CUncV = 0.0015 },
                new MeterCaliUncert { Range = 100, CUncV = 0.002 },
            };
            return muc;
        }

        /// <summary>
        /// 4.2 V on the 10 V range:
        /// stability = 0.002% x 4.2 + 0.0005% x 10 = 1.34e-4, + NPLC 0.0001% x 10 = 1e-5 -> 1.44e-4, /2 = 7.2e-5;
        /// temperature |25-23| = 2 is inside the 5 degree band: nothing;
        /// digits 6 - 1 (NPLC) = 5: repeatability 1e-5, resolution 1e-5/sqrt(12) = 2.88675e-6;
        /// calibration 4.2 x 0.0015% = 6.3e-5, /2 = 3.15e-5;
        /// combined sqrt(1e-10 + 8.3333e-12 + 9.9225e-10 + 5.184e-9) = 7.927536e-5, expanded x2 = 1.5855073e-4 V.
        /// </summary>
        [Fact]
        public void VoltageUncertaintyOfMultimeter()
        {
            MultUncer mu = new MultUncer();
            mu.Calculate(MeterConfig(4.2));

            Assert.Equal(10, mu.multVolRangeValues);
            Assert.Equal(1.44e-4, mu.dComponentStabilityValues, 12);
            Assert.Equal(7.927536397e-5, mu.dSyntheticUncertainty, 12);
            Assert.Equal(1.585507279e-4, mu.dExtendedUncertainty, 12);
        }

        /// <summary>
        /// 5 A through a 10 A, 0.0100005 ohm shunt; the meter reads 5 x 0.0100005 = 0.0500025 V on
        /// its 0.1 V range (same budget as above without an NPLC entry, 7 digits: expanded
        /// 6.0864549e-6 V).
        /// Shunt: stability 10 ppm x R / 2 = 5.00025e-8; temperature |28-20| - 5 = 3 degrees x 5 ppm x R
        /// / sqrt(3) = 8.66069e-8; power 20 ppm x R x (1 - 0.5^2) / sqrt(3) = 8.66069e-8;
        /// calibration 15 ppm x R / 2 = 7.50038e-8; expanded 3.0415333e-7 ohm.
        /// Current: (1/R) x 6.0864549e-6 / 2 = 3.0430753e-4 and (V/R^2) x 3.0415333e-7 / 2 = 7.603453e-5,
        /// root-sum-square x 2 = 6.273255e-4 A.
        /// </summary>
        [Fact]
        public void CurrentUncertaintyThroughShunt()
        {
            const double measureR = 0.0100005;
            const double current = 5;
            MultUncerConfig muc = MeterConfig(current * measureR);
            muc.listNPLCErrorValue.Clear();

            ShuntUncerConfig suc = new ShuntUncerConfig();
            suc.CalibrationVlue = measureR;
            suc.CaliTempe = 28;
            suc.StandardTemp = 20;
            suc.DeltaTCal = 5;
            suc.NominalCurrent = 10;
            suc.MeasureCurrent = current;
            suc.humidity = 45;
            suc.msaPowerFactor = MSAEnum.ePowerFactor.FactorCoefficientMethod;
            suc.ExtendedUncertainty = 15;
            suc.UncType = "Relative";
            suc.listResistanceTabel = new List<ResistanceTabel>
            {
                new ResistanceTabel { shutCurrent = 10, stabilityFactor = 10, temperatureCoefficient = 5, powerFactor = 20 },
            };

            CurrentUncer cu = new CurrentUncer();
            cu.Calculate(muc, suc, 10);

            Assert.Equal(6.086454908e-6, cu.mu.dExtendedUncertainty, 14);
            Assert.Equal(3.041533334e-7, cu.su.dExtendedUncertainty, 15);
            Assert.Equal(6.273255067e-4, cu.dExtendedUncertainty, 12);
        }

        /// <summary>
        /// A voltage above every range of the meter has no budget: the calculation refuses it.
        /// </summary>
        [Fact]
        public void VoltageBeyondAllRangesIsRefused()
        {
            MultUncer mu = new MultUncer();
            Assert.Throws<Exception>(() => mu.Calculate(MeterConfig(150)));
        }
    }
}
