using AutoLine;
using Xunit;

namespace AutoLineTests
{
    /// <summary>
    /// The classic line's DCR of a cell from its two pulses (001 DcrParam).
    /// </summary>
    public class DcrParamTests
    {
        [Fact]
        public void DcirIsTheVoltageDropOverTheCurrentStepInMilliohm()
        {
            // 3.600 V at rest, 3.550 V at -2 A: 25 mOhm, whatever the sign of the step.
            DcrParam p = new DcrParam { V1 = 3.600, I1 = 0, V2 = 3.550, I2 = -2 };
            Assert.Equal(25.0, p.DCIR, 6);

            // The second pulse pair has its own DCR.
            p.V3 = 3.500;
            p.I3 = 1;
            p.V4 = 3.530;
            p.I4 = 3;
            Assert.Equal(15.0, p.DCIR2, 6);
        }
    }
}
