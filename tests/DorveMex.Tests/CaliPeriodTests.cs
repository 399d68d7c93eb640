/*
 * Checks that GetAdjustSegm, with selectValueWay set to Ratio, turns each selected segment of the
 * matching type into low and high points given as percentages of the box's range.
 */
using System.Collections.Generic;
using Common;
using Common.Cail;
using DorveMex.BLL;
using Xunit;

namespace DorveMex.Tests
{
    public class CaliPeriodTests
    {
        [Fact]
        public void SegmentPointsAreTheSelectedRatiosOfTheRange()
        {
            CailBox box = new CailBox(DevType.type.BTS, 1, 0, null);
            // Range 0 of the box has a 5.0 V high end; the ratios are applied to this value.
            box.CVRangeHigh[0] = 5.0;
            box.VoltPeriodNumber = 1;
            CaliSystemConfig config = new CaliSystemConfig();
            config.CaliSegmGather_1.selectValueWay = CailEnum.SelectValueWay.Ratio;
            config.CaliSegmGather_1.listCaliSegm.Clear();
            config.CaliSegmGather_1.listCaliSegm.Add(new CaliSegm { SegmID = 1, sType = CailEnum.CaliStype.CV, IsSelect = true, lowValueRatio = 10, HighValueRatio = 50 });
            config.CaliSegmGather_1.listCaliSegm.Add(new CaliSegm { SegmID = 2, sType = CailEnum.CaliStype.CV, IsSelect = false, lowValueRatio = 60, HighValueRatio = 90 });
            config.CaliSegmGather_1.listCaliSegm.Add(new CaliSegm { SegmID = 3, sType = CailEnum.CaliStype.CC, IsSelect = true, lowValueRatio = 5, HighValueRatio = 95 });

            List<CaliSegmParamValue> list;
            // Only segment 1 is both selected and CV, so it is the only result: 10% and 50% of 5.0
            // give 0.5 and 2.5. Segment 2 is not selected, and segment 3 is CC, so neither is
            // returned for CHG_VOLT.
            bool ok = new CaliPeriod().GetAdjustSegm(config, box, 0, CaliType.CHG_VOLT, out list);

            Assert.True(ok);
            CaliSegmParamValue seg = Assert.Single(list);
            Assert.Equal(1, seg.SegmID);
            Assert.Equal(0.5, seg.Low, 6);
            Assert.Equal(2.5, seg.High, 6);
        }
    }
}
