/*
 * Builds one CAN DBC description holding a read-only signal and a read-and-write signal, then
 * encodes it with DBCEncode into numbered packs of DBCItem. The packs go into a ProtocSetDBC
 * message, whose bytes are fed to DBCDecode, and the decoded description must match what was
 * built. The packs are flattened in key order so the decoder sees the items in encode order.
 */
using System.Collections.Generic;
using System.Linq;
using BTSCS;
using Common;
using DBC.Net;
using Xunit;

namespace DBCNet.Tests
{
    public class DBCRoundTripTests
    {
        [Fact]
        public void CanPackageEncodedSentAndDecodedComesBackEqual()
        {
            Common.DBC dbc = new Common.DBC { CanID = 2, DBCFilePath = "bms.dbc", IsCanFD = true };
            DBCMessage msg = new DBCMessage { nMessage_Id = 0x18FF50E5, Name = "BMS1", MsgComment = "cells", nFrame = 1 };
            // Volt gets GlobalVariable 0 and no ReadWrite value, and is expected back as RADOnly.
            msg.vSignals.Add(new DBCSignal { strName = "Volt", iStartBit = 0, iLength = 16, dFactor = 0.1, dMaxinum = 6000, Unit = "V", GlobalVariable = 0 });
            // Mode is the only signal given ReadAndWrite, a value and a cycle time, so the
            // sent-signal asserts at the end depend on it.
            msg.vSignals.Add(new DBCSignal { strName = "Mode", iStartBit = 16, iLength = 8, dFactor = 0.5, dOffset = 1, dMaxinum = 100,
                GlobalVariable = 1, ReadWrite = Common.DBC.ReadWrite.ReadAndWrite, dValue = 6, CycleTime = 100 });
            dbc.messages.Add(msg);

            var packs = new Dictionary<int, List<DBCItem>>();
            // nTotal is passed by ref so Encode can report a count; this test checks only Encode's
            // return value.
            uint nTotal = 0;
            Assert.True(DBCEncode.Encode(dbc, packs, 1, ref nTotal));
            ProtocSetDBC sent = ProtocSetDBC.CreateBuilder().SetDevType(1).SetDevID(1).SetUnitID(1)
                .AddRangeDBCData(packs.OrderBy(p => p.Key).SelectMany(p => p.Value))
                .SetCanDbcCount(1).Build();

            List<Common.DBC> listBack = new List<Common.DBC>();
            // Decode fills listBack by ref; the SMBUS and Grouping arguments are fresh empty
            // objects, and only the DBC part of the result is checked.
            Assert.True(DBCDecode.Decode(sent.ToByteArray(), ref listBack, new SMBUS(), new Grouping()));

            Common.DBC back = Assert.Single(listBack);
            // sendType was never set on the original, yet the decoded description must report can.
            Assert.Equal(Common.DBC.Type.can, back.sendType);
            Assert.Equal(2u, back.CanID);
            Assert.Equal("bms.dbc", back.DBCFilePath);
            Assert.True(back.IsCanFD);
            DBCMessage msgBack = Assert.Single(back.messages);
            Assert.Equal(0x18FF50E5u, msgBack.nMessage_Id);
            Assert.Equal("BMS1", msgBack.Name);
            Assert.Equal(new[] { "Volt", "Mode" }, msgBack.vSignals.Select(s => s.strName));
            DBCSignal volt = msgBack.vSignals[0];
            Assert.Equal(Common.DBC.ReadWrite.RADOnly, volt.ReadWrite);
            Assert.Equal(16u, volt.iLength);
            Assert.Equal(0.1, volt.dFactor);
            Assert.Equal("V", volt.Unit);
            // The signal also sent (type 2) is merged back into its message as read and write,
            // with the value to send and its raw form: (6 - 1) / 0.5 = 10.
            DBCSignal mode = msgBack.vSignals[1];
            Assert.Equal(Common.DBC.ReadWrite.ReadAndWrite, mode.ReadWrite);
            Assert.Equal(6, mode.dValue);
            Assert.Equal(10ul, mode.nRawValue);
            Assert.Equal(100u, mode.CycleTime);
        }
    }
}
