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
    }
}
