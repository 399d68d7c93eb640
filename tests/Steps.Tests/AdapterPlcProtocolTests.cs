using System.Collections.Generic;
using Common;
using Xunit;

namespace Steps.Tests
{
    /// <summary>
    /// The adapter editor's PLC rules: the protocol chosen by its text, a change across the custom
    /// protocol, and the settings check that saving runs first.
    /// </summary>
    public class AdapterPlcProtocolTests
    {
        [Fact]
        public void ChangeToCustomKeepsOnlyCustomMessages()
        {
            AdapterPlc plc = new AdapterPlc { ProtoType = AdapterEnum.ProtoTypes.AdapterProtocol };
            plc.PlcRead.ListSpecifyMsg.Add(new ReadSpecifyMsg(plc.ProtoType));
            plc.PlcRead.ListCustomMsg.Add(new ReadCustomMsg());

            // The editor stores the protocol read back from the combo text shown for it.
            AdapterEnum.ProtoTypes chosen = (AdapterEnum.ProtoTypes)AdapterEnum.GetProtocolTypes(AdapterEnum.Text(AdapterEnum.ProtocolTypes.Custom));
            Assert.Equal(AdapterEnum.ProtoTypes.Userdefine, chosen);
            Assert.True(plc.IsCustomChange(chosen));
            Assert.False(plc.IsCustomChange(AdapterEnum.ProtoTypes.TCP));

            plc.ProtoType = chosen;
            plc.CustomChange(chosen);
            Assert.Empty(plc.PlcRead.ListSpecifyMsg);
            Assert.Single(plc.PlcRead.ListCustomMsg);
            Assert.Equal(1, plc.GetPlcReadMsgCount());
        }

        [Fact]
        public void CheckingParamNamesThePlcWithABadAddress()
        {
            AdapterInfo info = new AdapterInfo();
            info.ListPlc.Add(new AdapterPlc { Ip = "127.0.0.1", Port = "502" });
            info.ListPlc.Add(new AdapterPlc { Ip = "127.0.0", Port = "502" });
            info.ListPlc.Add(new AdapterPlc { Ip = "", Port = "502" });
            List<AdapterErr> errs = new List<AdapterErr>();

            Assert.True(info.CheckingParam(errs));
            Assert.Equal(2, errs.Count);
            Assert.Equal(new List<int> { 1 }, errs[0].ListSubIndex);
            Assert.Equal(new List<int> { 2 }, errs[1].ListSubIndex);
            Assert.NotEqual(errs[0].Err, errs[1].Err);
        }
    }
}
