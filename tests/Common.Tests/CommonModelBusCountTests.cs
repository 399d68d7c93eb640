/*
 * Checks Grouping's signal counts over DBC packs, and its lookup of a unit by interface name
 * across DBC signals, SMBUS register bits and custom variables.
 */
using System.Collections.Generic;
using Xunit;

namespace Common.Tests
{
    public class CommonModelBusCountTests
    {
        [Fact]
        public void WriteOnlySignalsAreNotReadBack()
        {
            DBCMessage msg = new DBCMessage();
            msg.vSignals.Add(new DBCSignal { strName = "Soc", ReadWrite = DBC.ReadWrite.RADOnly });
            msg.vSignals.Add(new DBCSignal { strName = "Mode", ReadWrite = DBC.ReadWrite.ReadAndWrite });
            msg.vSignals.Add(new DBCSignal { strName = "Cmd", ReadWrite = DBC.ReadWrite.WriteOnly });
            DBC pack = new DBC();
            pack.messages.Add(msg);
            List<DBC> list = new List<DBC> { pack };

            // All three signals are counted, but the read count skips the WriteOnly one: RADOnly
            // and ReadAndWrite remain, giving 2.
            Assert.Equal(3, Grouping.GetAllDbcSignalCount(list));
            Assert.Equal(2, Grouping.GetAllDbcReadCount(list));
        }

        [Fact]
        public void InterfaceNameFindsItsSignalBitOrVariable()
        {
            DBC pack = new DBC();
            DBCMessage msg = new DBCMessage();
            msg.vSignals.Add(new DBCSignal { strName = "Soc", Unit = "%" });
            pack.messages.Add(msg);
            SMBUS smbus = new SMBUS { ID = 1 };
            Chip chip = new Chip { ChipName = "BQ" };
            Register reg = new Register { Name = "Temp", readWrite = SMBUS.RwType.Read };
            reg.listBit.Add(new BitRegister { Name = "T1", Unit = "degC" });
            chip.listReg.Add(reg);
            smbus.listChip.Add(chip);
            Grouping group = new Grouping();
            group.ListCusGroup.Add(new CustomVar { Name = "MaxT", Unit = "K" });
            List<DBC> list = new List<DBC> { pack };
            // The DBC signal's interface name is taken from Grouping itself rather than spelt out,
            // so the test follows whatever form Grouping builds.
            string sigName = Grouping.GetAllSignalIfStr(list, null)[0];

            Assert.Equal("%", Grouping.GetUnit(sigName, list, smbus, group));
            // An SMBUS bit is named from SMBUS plus the bus ID, then the chip, register and bit
            // names, joined by underscores: SMBUS1_BQ_Temp_T1.
            Assert.Equal("degC", Grouping.GetUnit("SMBUS1_BQ_Temp_T1", list, smbus, group));
            Assert.Equal("K", Grouping.GetUnit("MaxT", list, smbus, group));
            // A name that matches nothing gives null.
            Assert.Null(Grouping.GetSignalOrVar("none", list, smbus, group));
        }
    }
}
