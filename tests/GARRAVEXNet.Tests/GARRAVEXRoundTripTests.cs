using System.Collections.Generic;
using System.Linq;
using BTSCS;
using Common;
using GARRAVEX.Net;
using Xunit;

namespace GARRAVEXNet.Tests
{
    public class GARRAVEXRoundTripTests
    {
        [Fact]
        public void CanPackageEncodedSentAndDecodedComesBackEqual()
        {
            Common.GARRAVEX garravex = new Common.GARRAVEX { CanID = 2, GARRAVEXFilePath = "bms.dbc", IsCanFD = true };
            GARRAVEXMessage msg = new GARRAVEXMessage { nMessage_Id = 0x18FF50E5, Name = "BMS1", MsgComment = "cells", nFrame = 1 };
            msg.vSignals.Add(new GARRAVEXSignal { strName = "Volt", iStartBit = 0, iLength = 16, dFactor = 0.1, dMaxinum = 6000, Unit = "V", GlobalVariable = 0 });
            msg.vSignals.Add(new GARRAVEXSignal { strName = "Mode", iStartBit = 16, iLength = 8, dFactor = 0.5, dOffset = 1, dMaxinum = 100,
                GlobalVariable = 1, ReadWrite = Common.GARRAVEX.ReadWrite.ReadAndWrite, dValue = 6, CycleTime = 100 });
            garravex.messages.Add(msg);

            var packs = new Dictionary<int, List<GARRAVEXItem>>();
            uint nTotal = 0;
            Assert.True(GARRAVEXEncode.Encode(garravex, packs, 1, ref nTotal));
            ProtocSetGARRAVEX sent = ProtocSetGARRAVEX.CreateBuilder().SetDevType(1).SetDevID(1).SetUnitID(1)
                .AddRangeGARRAVEXData(packs.OrderBy(p => p.Key).SelectMany(p => p.Value))
                .SetCanGarravexCount(1).Build();

            List<Common.GARRAVEX> listBack = new List<Common.GARRAVEX>();
            Assert.True(GARRAVEXDecode.Decode(sent.ToByteArray(), ref listBack, new SMBUS(), new Grouping()));

            Common.GARRAVEX back = Assert.Single(listBack);
            Assert.Equal(Common.GARRAVEX.Type.can, back.sendType);
            Assert.Equal(2u, back.CanID);
            Assert.Equal("bms.dbc", back.GARRAVEXFilePath);
            Assert.True(back.IsCanFD);
            GARRAVEXMessage msgBack = Assert.Single(back.messages);
            Assert.Equal(0x18FF50E5u, msgBack.nMessage_Id);
            Assert.Equal("BMS1", msgBack.Name);
            Assert.Equal(new[] { "Volt", "Mode" }, msgBack.vSignals.Select(s => s.strName));
            GARRAVEXSignal volt = msgBack.vSignals[0];
            Assert.Equal(Common.GARRAVEX.ReadWrite.RADOnly, volt.ReadWrite);
            Assert.Equal(16u, volt.iLength);
            Assert.Equal(0.1, volt.dFactor);
            Assert.Equal("V", volt.Unit);
            // The signal also sent (type 2) is merged back into its message as read and write,
            // with the value to send and its raw form: (6 - 1) / 0.5 = 10.
            GARRAVEXSignal mode = msgBack.vSignals[1];
            Assert.Equal(Common.GARRAVEX.ReadWrite.ReadAndWrite, mode.ReadWrite);
            Assert.Equal(6, mode.dValue);
            Assert.Equal(10ul, mode.nRawValue);
            Assert.Equal(100u, mode.CycleTime);
        }
    }
}
