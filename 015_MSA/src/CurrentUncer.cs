/*
 * Combines a multimeter's voltage uncertainty (MultUncer) and a shunt's resistance uncertainty
 * (ShuntUncer) into the uncertainty of RealValues divided by CalibrationVlue. Calculate builds
 * both sub-models and reads their results from the public fields mu and su. It turns each expanded
 * result back into a standard uncertainty with its own K3 and weights it by a sensitivity
 * coefficient. The root-sum-square of the two is then expanded with the multimeter's K3. The shunt
 * row is looked up by the NominalCurrent argument, not by suc.NominalCurrent.
 */
using System;

namespace MSA
{
    /// <summary>
    /// 交流不确定度
    /// </summary>
    public class CurrentUncer
    {
        public void Calculate(MultUncerConfig muc, ShuntUncerConfig suc,double NominalCurrent)
        {
            mu = new MultUncer();
            mu.Calculate(muc);
            su = new ShuntUncer();
            su.Calculate(suc, NominalCurrent);

            // This is the derivative of V/R with respect to V; with R = 0.800019 it is about 1.25.
            dSenCoMult = 1 / suc.CalibrationVlue;

            dStdUncMult = Math.Abs(dSenCoMult * mu.dExtendedUncertainty / muc.K3);

            // This is the derivative with respect to R: -V/R². With V = 2.5 and R = 0.800019 it is
            // about -3.906. The sign is lost when the values are squared below.
            dSenCoShunt = -muc.RealValues / Math.Pow(suc.CalibrationVlue, 2);

            dStdUncShunt = Math.Abs(dSenCoShunt * su.dExtendedUncertainty / suc.K3);

            double minAll = Math.Pow(dStdUncMult, 2);
            double minNN = Math.Pow(dStdUncShunt, 2);
            _syntheticUncertainty = Math.Sqrt(minAll + minNN);
            _dExtendedUncertainty = _syntheticUncertainty * muc.K3;
        }
        public MultUncer mu;

        public ShuntUncer su;

        private double _syntheticUncertainty;

        public double syntheticUncertainty
        {
            get
            {
                return _syntheticUncertainty;
            }
        }


        private double _dExtendedUncertainty;

        public double dExtendedUncertainty
        {
            get
            {
                return _dExtendedUncertainty;
            }
        }
        public double dSenCoMult;
        public double dStdUncMult;
        public double dSenCoShunt;
        public double dStdUncShunt;

    }
}
