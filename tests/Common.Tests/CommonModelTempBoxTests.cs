/*
 * Checks that the temperature-box map, given a unit and a channel, returns every mapped channel on
 * that channel's floor, and returns null for a channel it does not hold.
 */
using Xunit;

namespace Common.Tests
{
    public class CommonModelTempBoxTests
    {
        [Fact]
        public void ChannelFindsTheChannelsOfItsBoxFloor()
        {
            TempBoxMap map = new TempBoxMap();
            map.AddMap(new TempBoxMapItem { UnitID = 0, ChlID = 0, ThermostatID = 1, FloorID = 2 });
            map.AddMap(new TempBoxMapItem { UnitID = 0, ChlID = 1, ThermostatID = 1, FloorID = 2 });
            map.AddMap(new TempBoxMapItem { UnitID = 1, ChlID = 0, ThermostatID = 1, FloorID = 3 });

            // Unit 1's channel also uses thermostat 1 but sits on floor 3, so only channels 0 and
            // 1 come back.
            Assert.Equal(new[] { 0, 1 }, map.LookForTempBox(0, 1).ConvertAll(i => i.ChlID));
            Assert.Null(map.LookForTempBox(2, 0));
        }
    }
}
