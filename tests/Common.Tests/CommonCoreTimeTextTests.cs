/*
 * Checks ValueValidate.IsTime. In hhmmss a day prefix and hours past 23 are accepted, while
 * minutes of 60 and bare numbers are not; a bare number is a valid seconds value.
 */
using Xunit;

namespace Common.Tests
{
    public class CommonCoreTimeTextTests
    {
        [Fact]
        public void StepTimeInClockUnitMustBeClockText()
        {
            Assert.True(ValueValidate.IsTime("1.02:30:00", Unit.UnitIndex.hhmmss));
            Assert.True(ValueValidate.IsTime("26:05:09", Unit.UnitIndex.hhmmss));
            Assert.False(ValueValidate.IsTime("01:60:00", Unit.UnitIndex.hhmmss));
            Assert.False(ValueValidate.IsTime("90", Unit.UnitIndex.hhmmss));
            Assert.True(ValueValidate.IsTime("90", Unit.UnitIndex.s));
        }
    }
}
