using Common;
using Common.Cail;
using Common.Cail.Calculate;
using DorveMex.BLL;
using Xunit;

namespace DorveMex.Tests
{
    public class KBPointTests
    {
        [Fact]
        public void ChargeCurrentPointsGetTheirOwnConverterCodes()
        {
            // A 10 A range on a box with a 16-bit DA and a 24-bit AD.
            CailBox box = new CailBox(DevType.type.BTS, 1, 0, null);
            box.CCRangeHigh[0] = 10.0;
            box.HighPrecision_24 = true;
            CaliChannel chl = new CaliChannel(DevType.type.BTS, 1, 0);
            chl.Box = box;

            new ReSetSegKBHighLowPoint().ReSetKBPoint(chl, 0, 0, CaliType.CHG_CURR, 2.0, 8.0);

            // 2 A and 8 A are 0.2 and 0.8 of full scale: 65535 codes for the DA, 16777215 for the AD.
            KBValue kb = BoxKBCalc.GetChlCCKBVal(box, chl.ChlID, 0, 0);
            Assert.Equal(13107, kb.lDA_LowPoint);
            Assert.Equal(3355443, kb.lAD_LowPoint);
            Assert.Equal(52428, kb.lDA_HighPoint);
            Assert.Equal(13421772, kb.lAD_HighPoint);
        }
    }
}
