/*
 * Checks that PreciCalc reports calibration error as a percent of the range's full scale, here the
 * 5.0 stored in CVRangeHigh[0] for a CHG_VOLT point.
 */
using Common.Cail;
using Common.Cail.Calculate;
using Xunit;

namespace Common.Tests
{
    public class CommonCaliPreciCalcTests
    {
        [Fact]
        public void DeviationIsInPercentOfTheRangesFullScale()
        {
            CailBox box = new CailBox(DevType.type.INVALID, 1, 0, null);
            box.CVRangeHigh[0] = 5.0;
            CaliGridDate point = new CaliGridDate();
            point.toolBox = box;
            point.byCaliType = CaliType.CHG_VOLT;
            point.SetValue = 3.0;
            point.ShowValue = 3.01;
            point.MeterValue = 2.995;

            double precis;
            // Meter: |2.995 - 3.0| / 5.0 × 100 = 0.1. Sample: |3.01 - 2.995| / 5.0 × 100 = 0.3, so
            // the shown value is measured against the meter reading, not against the set value.
            Assert.True(PreciCalc.CalcMeterFullRangePrecis(point, out precis));
            Assert.Equal(0.1, precis, 6);
            Assert.True(PreciCalc.CalcSampleFullRangePrecis(point, out precis));
            Assert.Equal(0.3, precis, 6);
            Assert.False(PreciCalc.CalcMeterFullRangePrecis(new CaliGridDate(), out precis));
        }
    }
}
