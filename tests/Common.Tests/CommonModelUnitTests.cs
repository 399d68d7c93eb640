/*
 * Checks unit conversion within a family, the Fahrenheit offset, lookup of a unit by its text, and
 * how current ranges are stored and scaled.
 */
using System;
using Xunit;

namespace Common.Tests
{
    public class CommonModelUnitTests
    {
        [Fact]
        public void ValueConvertsBetweenUnitsOfAFamily()
        {
            // Each call converts within one family: 1500 mV gives 1.5 V, 0.25 A gives 250 mA and
            // 120 s gives 2 min, compared to nine decimal places.
            Assert.Equal(1.5, Unit.Convert(1500, Unit.UnitIndex.mV, Unit.UnitIndex.V), 9);
            Assert.Equal(250, Unit.Convert(0.25, Unit.UnitIndex.A, Unit.UnitIndex.mA), 9);
            Assert.Equal(2, Unit.Convert(120, Unit.UnitIndex.s, Unit.UnitIndex.min), 9);
        }

        [Fact]
        public void FahrenheitMovesItsZero()
        {
            Unit.UnitIndex f = Unit.GetIndex("°F");
            // A base value of 100 becomes 212 °F, so the base is Celsius and the conversion adds
            // an offset as well as scaling.
            Assert.Equal(212, Unit.ToUnit(100, f), 9);
            Assert.Equal(0, Unit.ToBase(32, f), 9);
        }

        [Fact]
        public void UnitTextAndFamilyFollowTheNumber()
        {
            Unit.UnitIndex mAh = Unit.GetIndex("mAh");
            Assert.Equal(Unit.UnitIndex.mAh, mAh);
            Assert.Equal("mAh", Unit.GetUnit(mAh));
            Assert.Equal(0x30, (int)Unit.GetUnitType(mAh));
            // Text that names no unit gives NONE rather than throwing.
            Assert.Equal(Unit.UnitIndex.NONE, Unit.GetIndex("parsec"));
        }

        [Fact]
        public void MilliampRangeIsNegativeAndScalesValues()
        {
            // A negative range is in milliamps: -500 reads as 0.5, and GetBaseCurrRange with its
            // flag set turns 0.5 back into -500.
            Assert.Equal(0.5f, Unit.GetCurrRange(-500f));
            // A value one float rounding step below 10 lands on the same range as 10.
            Assert.Equal(Unit.GetCurrRange(10f), Unit.GetCurrRange(9.99999905f));
            Assert.Equal(-500, Unit.GetBaseCurrRange(0.5, true));
            // The factor 1000 applies only to a BTS milliamp range; an amp range or a BTSPlus
            // device gets 1.
            Assert.Equal(1000, Unit.GetCurrScale(-500f, DevType.type.BTS));
            Assert.Equal(1, Unit.GetCurrScale(10f, DevType.type.BTS));
            Assert.Equal(1, Unit.GetCurrScale(-500f, DevType.type.BTSPlus));
        }
    }
}
