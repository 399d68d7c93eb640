using System.Collections.Generic;
using AutoLineLogistics.Process.Export.Customize;
using Xunit;

namespace AutoLineLogisticsTests
{
    /// <summary>
    /// The custom step export's temperature columns: a step's start, end and average come from
    /// the aux samples of that step (same cycle and step index) only, in record order.
    /// </summary>
    public class StepTempPressTests
    {
        [Fact]
        public void StepTemperaturesComeFromItsOwnSamples()
        {
            List<TempPress> samples = new List<TempPress>
            {
                new TempPress { cycID = 1, StepID = 1, Temp = 20 },
                new TempPress { cycID = 1, StepID = 2, Temp = 25 },
                new TempPress { cycID = 1, StepID = 2, Temp = 27 },
                new TempPress { cycID = 1, StepID = 2, Temp = 32 },
                new TempPress { cycID = 2, StepID = 2, Temp = 40 },
            };
            Common.Nda.Curve.StepParam step = new Common.Nda.Curve.StepParam { CycleID = 1, StepIndex = 2 };
            GetStepInfoData data = new GetStepInfoData();

            Assert.Equal(25.0.ToString("f4"), data.CalculatedStart(samples, step, TestTempPress.Temp));
            Assert.Equal(32.0.ToString("f4"), data.CalculatedEnd(samples, step, TestTempPress.Temp));
            Assert.Equal(28.0.ToString("f4"), data.CalculatedAve(samples, step, TestTempPress.Temp));
        }
    }
}
