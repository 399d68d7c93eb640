using System.Collections.Generic;
using AutoLineLogistics.Offer.Plc;
using AutoLineLogistics.Static;
using Common;
using Common.AutoLinePlusConfig;
using Common.AutoLinePlusConfig.ConfigInterface;
using Xunit;

namespace AutoLineTests
{
    /// <summary>
    /// The Plus line reads a fixture's PLC signals from the status table its PLC rows fill: a
    /// signal holds only when every PLC row the fixture is mapped to holds it.
    /// </summary>
    [Collection("ConfigVariable")]
    public class PlcSignalTests
    {
        [Fact]
        public void AFixtureIsClosedOnlyWhenAllItsPlcRowsSaySo()
        {
            AutoLineConfigPlus cfg = new AutoLineConfigPlus();
            cfg.listFixDeviceMapping.Add(new FixDeviceMapping { nIndex = 0, FixID = 2, DevID = 1 });
            cfg.listFixDeviceMapping.Add(new FixDeviceMapping { nIndex = 1, FixID = 2, DevID = 2 });
            ConfigVariable.Instance.ConfigFileName = "PlcSignalTests";
            ConfigVariable.Instance.ConfigPlus = cfg;
            Dictionary<int, Dictionary<PlcStatus.type, int>> table = ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat;
            table.Clear();
            table[0] = new Dictionary<PlcStatus.type, int> { { PlcStatus.type.Close, 1 } };
            table[1] = new Dictionary<PlcStatus.type, int> { { PlcStatus.type.Close, 0 } };
            FixStatusPlus fix = new FixStatusPlus { FixtureID = 2 };

            Assert.False(GetPlcStatus.bClose(fix));
            table[1][PlcStatus.type.Close] = 1;
            Assert.True(GetPlcStatus.bClose(fix));
            table.Clear();
        }
    }
}
