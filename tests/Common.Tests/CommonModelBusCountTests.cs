using System.Collections.Generic;
using Xunit;

namespace Common.Tests
{
    public class CommonModelBusCountTests
    {
        [Fact]
        public void WriteOnlySignalsAreNotReadBack()
        {
            GARRAVEXMessage msg = new GARRAVEXMessage();
            msg.vSignals.Add(new GARRAVEXSignal { strName = "Soc", ReadWrite = GARRAVEX.ReadWrite.RADOnly });
            msg.vSignals.Add(new GARRAVEXSignal { strName = "Mode", ReadWrite = GARRAVEX.ReadWrite.ReadAndWrite });
            msg.vSignals.Add(new GARRAVEXSignal { strName = "Cmd", ReadWrite = GARRAVEX.ReadWrite.WriteOnly });
            GARRAVEX pack = new GARRAVEX();
            pack.messages.Add(msg);
            List<GARRAVEX> list = new List<GARRAVEX> { pack };

            Assert.Equal(3, Grouping.GetAllGarravexSignalCount(list));
            Assert.Equal(2, Grouping.GetAllGarravexReadCount(list));
        }

        [Fact]
        public void InterfaceNameFindsItsSignalBitOrVariable()
        {
            GARRAVEX pack = new GARRAVEX();
            GARRAVEXMessage msg = new GARRAVEXMessage();
            msg.vSignals.Add(new GARRAVEXSignal { strName = "Soc", Unit = "%" });
            pack.messages.Add(msg);
            SMBUS smbus = new SMBUS { ID = 1 };
            Chip chip = new Chip { ChipName = "BQ" };
            Register reg = new Register { Name = "Temp", readWrite = SMBUS.RwType.Read };
            reg.listBit.Add(new BitRegister { Name = "T1", Unit = "degC" });
            chip.listReg.Add(reg);
            smbus.listChip.Add(chip);
            Grouping group = new Grouping();
            group.ListCusGroup.Add(new CustomVar { Name = "MaxT", Unit = "K" });
            List<GARRAVEX> list = new List<GARRAVEX> { pack };
            string sigName = Grouping.GetAllSignalIfStr(list, null)[0];

            Assert.Equal("%", Grouping.GetUnit(sigName, list, smbus, group));
            Assert.Equal("degC", Grouping.GetUnit("SMBUS1_BQ_Temp_T1", list, smbus, group));
            Assert.Equal("K", Grouping.GetUnit("MaxT", list, smbus, group));
            Assert.Null(Grouping.GetSignalOrVar("none", list, smbus, group));
        }
    }
}
