/*
 * Checks SystemUnit conversion between stored base values and display text, for current, step time
 * and millisecond clock text.
 */
using Xunit;

namespace Common.Tests
{
    public class CommonCoreUnitTests
    {
        [Fact]
        public void ValueIsShownInTheChosenUnitWithItsPlaces()
        {
            SystemUnit unit = new SystemUnit { Curr = 3, RadioCurr = "2" };

            // With Curr = 3 the display unit is mA: 1.5 × 1000 = 1500, shown with the two places
            // RadioCurr "2" gives. Going back, 250 mA reads as 0.25.
            Assert.Equal("1500.00", unit.ToDisplayValueStr(1.5, Unit.type.Curr));
            Assert.Equal("mA", unit.GetUnitStr(Unit.type.Curr));
            Assert.Equal(0.25, unit.ToBaseValue("250", Unit.type.Curr), 10);
        }

        [Fact]
        public void SmallCurrentRangeShowsMorePlaces()
        {
            SystemUnit unit = new SystemUnit { Curr = 3, RadioCurr = "1" };

            // A 10 mA range is shown to a ten-thousandth of it: 0.001 mA.
            Assert.Equal("1.235", unit.ToDisplayValueStr(0.0012346, Unit.type.Curr, 0.01));
            Assert.Equal("1.2", unit.ToDisplayValueStr(0.0012346, Unit.type.Curr));
        }

        [Fact]
        public void TimeIsShownAsClockTextAndReadBack()
        {
            SystemUnit unit = new SystemUnit();

            // 3725 s = 3600 + 120 + 5, that is 1 h 2 min 5 s.
            Assert.Equal("01:02:05", unit.ToDisplayValueStr(3725, Unit.type.Time));
            Assert.Equal("3725", unit.ToBaseTimeStr("01:02:05"));
        }

        [Fact]
        public void MillisecondsAreShownAsClockTextAndReadBack()
        {
            // 7200000 ms is 2 h, shown as hours and minutes. 93784000 ms = 86400000 + 7200000 +
            // 180000 + 4000, that is 1 day 2 h 3 min 4 s; without the day part the hours run on to
            // 26.
            Assert.Equal("02:00", SystemUnit.SetTimeDispaly(7200000, false, false));
            Assert.Equal("1.02:03:04", SystemUnit.SetTimeDispaly(93784000, true, true));
            Assert.Equal("26:03:04", SystemUnit.SetTimeDispaly(93784000, false, true));

            Assert.Equal(93784000, SystemUnit.GetTimeFromDispaly("1.02:03:04", Unit.UnitIndex.TimeDisplay));
            Assert.Equal(7200000, SystemUnit.GetTimeFromDispaly("02:00", Unit.UnitIndex.TimeDisplay));
            // In minutes, 1.5 reads as 1.5 × 60000 = 90000 ms.
            Assert.Equal(90000, SystemUnit.GetTimeFromDispaly("1.5", Unit.UnitIndex.Min));
        }
    }
}
