using System;

namespace Common.Cail.Calculate
{
    /// <summary>
    /// How far a calibration point is off, in percent of its range's full scale: the output (the set
    /// value against the meter) and the sampling (the shown value against the meter).
    /// </summary>
    public static class PreciCalc
    {
        public static bool CalcMeterFullRangePrecis(CaliGridDate d, out double dbPrecis)
        {
            return FullRangePrecis(d, d == null ? 0 : d.SetValue, out dbPrecis);
        }

        public static bool CalcSampleFullRangePrecis(CaliGridDate d, out double dbPrecis)
        {
            return FullRangePrecis(d, d == null ? 0 : d.ShowValue, out dbPrecis);
        }

        /// <summary>
        /// False when the point's box or range is not known (no full scale to compare with).
        /// </summary>
        private static bool FullRangePrecis(CaliGridDate d, double value, out double dbPrecis)
        {
            dbPrecis = 0;
            CailBox box = d == null ? null : (d.caliChl != null && d.caliChl.Box != null ? d.caliChl.Box : d.toolBox);
            if (box == null)
            {
                return false;
            }
            double full = Math.Abs(BoxCalc.GetRangeVal(box, d.nRangeIndex, d.byCaliType));
            if (full <= 0)
            {
                return false;
            }
            dbPrecis = Math.Abs(value - d.MeterValue) / full * 100;
            return true;
        }
    }
}
