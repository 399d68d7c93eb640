using System;
using System.Collections.Generic;
using AutoLine;
using Common;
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

        [Fact]
        public void CapacitySigmaIsTheStandardDeviationOfTheChannelCapacities()
        {
            SysConfigParam sys = new SysConfigParam();
            sys.sysSet.StartModee = SystemSet.StartMode.CCD_SinglePoint;
            AutoLine.AutoLine engine = new AutoLine.AutoLine("DcrParamTests" + Guid.NewGuid().ToString("N"), sys);

            // 0, 0, 0 and 4 mAh: mean 1, squared deviations 1 + 1 + 1 + 9 = 12, sigma sqrt(3).
            double mean, sigma;
            Assert.True(engine.GetSingleStepCapSigma(new List<double> { 0, 0, 0, 4 }, out mean, out sigma));
            Assert.Equal(1.0, mean, 6);
            Assert.Equal(Math.Sqrt(3), sigma, 5);
        }
    }
}
