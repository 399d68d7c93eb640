using Xunit;

namespace Common.Tests
{
    public class CommonModelAuxTypeTests
    {
        [Fact]
        public void AuxTypeFromProtocolDataTypeGivesItsUnitFamily()
        {
            // The network layer makes an aux channel's type as ChlType.AI + the data type.
            ChlType.type voltage = (ChlType.type)((int)ChlType.AI + 2);
            ChlType.type externalTemp = (ChlType.type)((int)ChlType.AI + 1003);

            Assert.Equal(Unit.type.Volt, ChlType.UnitType(voltage));
            Assert.Equal(Unit.type.Temp, ChlType.UnitType(externalTemp));
            Assert.Equal(Unit.type.None, ChlType.UnitType(ChlType.type.MAINCHL));
        }
    }
}
