using Common;
using Common.Cail;
using Common.Resource;
using DorveMex.BLL;
using Xunit;

namespace DorveMex.Tests
{
    public class AccuracyTests
    {
        // A channel of a box with one 5 V voltage range and one 10 A charge current range; the
        // limits are 0.5 per mille of the range plus 0.5 per mille of the reading.
        private static DoCalculatePrec MakePrec(byte caliType)
        {
            CailBox box = new CailBox(DevType.type.BTS, 1, 0, null);
            box.CVRangeHigh[0] = 5.0;
            box.CCRangeHigh[0] = 10.0;
            CaliChannel chl = new CaliChannel(DevType.type.BTS, 1, 0);
            chl.Box = box;
            CaliSystemConfig config = new CaliSystemConfig
            {
                voltagePrecisRange = 0.5,
                voltagePrecisSegRange = 0.5,
                currentPrecisRange = 0.5,
                currentPrecisSegRange = 0.5,
            };
            DoCalculatePrec prec = new DoCalculatePrec(config);
            prec.UpdateInitSeg(chl, caliType, 0);
            return prec;
        }

        [Fact]
        public void ShownValueOutOfToleranceIsFlagged()
        {
            DoCalculatePrec prec = MakePrec(CaliType.CHG_VOLT);

            // Set 4 V, meter 4.002 V, shown 4.003 V: 1 mV apart, within 2.5 + 2.0 mV.
            prec.CalculatePrec(4.0, 4.002, 4.003);
            Assert.Equal("", prec.strError);

            // Shown 4.010 V: 8 mV from the meter, beyond 2.5 + 2.005 mV.
            prec.CalculatePrec(4.0, 4.002, 4.010);
            Assert.Equal(Resource.JudgmentExceedsAccuracy, prec.strError);
        }

        [Fact]
        public void DischargeReadingWithWrongSignIsRefused()
        {
            DoCalculatePrec prec = MakePrec(CaliType.CHG_BAT_CURR);

            // Discharge readings are negative; a positive one is refused before the limits.
            prec.CalculatePrec(-2.0, 2.0, 2.0);

            Assert.Equal(string.Format(ResourceN.AccuracyPositiveGiveUpCalculat, CaliType.Text(CaliType.GetType(CaliType.CHG_BAT_CURR)), 2.0, 2.0), prec.strError);
        }

        [Fact]
        public void DischargeReadingEqualToItsSetValuePasses()
        {
            DoCalculatePrec prec = MakePrec(CaliType.CHG_BAT_CURR);

            // Set -2 A, meter and shown -2 A: no difference, within 5 + 1 mA.
            prec.CalculatePrec(-2.0, -2.0, -2.0);

            Assert.Equal("", prec.strError);
        }
    }
}
