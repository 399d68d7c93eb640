/*
 * Checks that the cutoff-voltage step limit joins the column list only once, and how step-limit
 * names, types and unit families map onto each other.
 */
using System.Linq;
using Xunit;

namespace Common.Tests
{
    public class CommonSettingsStepLimitTests
    {
        [Fact]
        public void CutoffVoltColumnIsAddedOnce()
        {
            SysConfigParam config = new SysConfigParam();
            config.sysSet.ListSysStepLimit.Clear();
            config.sysSet.ListSysStepLimit.Add(SysStepLimit.type.limitTime);

            // The second call finds the column already present and adds nothing.
            config.AddDefaultCutoffVolt();
            config.AddDefaultCutoffVolt();
            Assert.Equal(1, config.sysSet.ListSysStepLimit.Count(t => t == SysStepLimit.type.cutoffVolt));
        }

        [Fact]
        public void AColumnWrittenUnderOneNameIsReadBackUnderTheOther()
        {
            // The step list fills the column as cutoffVolt and reads it back as CUTOFF_VOLT.
            Assert.Equal(SysStepLimit.type.CUTOFF_VOLT, SysStepLimit.TextToType(SysStepLimit.Text(SysStepLimit.type.cutoffVolt)));
            // Unknown text gives Null rather than throwing.
            Assert.Equal(SysStepLimit.type.Null, SysStepLimit.TextToType("no such column"));
            Assert.Equal(Unit.type.Volt, SysStepLimit.UnitType(SysStepLimit.type.cutoffVolt));
            // A current-rate limit has no unit family and reports UNIT_MAX.
            Assert.Equal(Unit.type.UNIT_MAX, SysStepLimit.UnitType(SysStepLimit.type.LIMIT_CURR_RATE));
        }
    }
}
