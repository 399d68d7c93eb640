/*
 * Checks how DBCEncode splits a DBC file's signals into packs of at most fifteen and places them
 * in 70-byte aux channels, numbering the signals in order and keeping each item's fields through
 * conversion to bytes and back.
 */
using System.Collections.Generic;
using System.Linq;
using BTSCS;
using DBC.Net;
using Xunit;

namespace DBCNet.Tests
{
    public class DBCEncodeTests
    {
        [Fact]
        public void SignalsArePackedFifteenAPackAndSeventyBytesAnAuxChannel()
        {
            var dbc = new Common.DBC();
            var msg = new Common.DBCMessage { nMessage_Id = 0x18FF50E5, Name = "BMS1" };
            // 20 signals of 4 bytes each: the 18th would end past byte 70, so it starts aux channel 2.
            for (int i = 0; i < 20; i++)
            {
                // Signal i starts at bit 32 * i, so signal 16 starts at byte 64 and signal 17 at
                // byte 68.
                msg.vSignals.Add(new Common.DBCSignal { strName = "S" + i, iStartBit = (uint)(i * 32), iLength = 32, dFactor = 0.1 });
            }
            dbc.messages.Add(msg);

            uint nCount = 0;
            Dictionary<int, List<DBCItem>> packs = DBCEncode.EncodeDBC(dbc, ref nCount);

            // The count covers the signals in all packs.
            Assert.Equal(20u, nCount);
            Assert.Equal(15, packs[0].Count);
            Assert.Equal(5, packs[1].Count);
            List<DBCItem> all = packs[0].Concat(packs[1]).ToList();
            // GlobalVariable is never set here, so the encoder numbers the signals 0 to 19 in
            // order.
            Assert.Equal(Enumerable.Range(0, 20).Select(i => (uint)i), all.Select(p => p.GlobalVariable));
            Assert.Equal(1u, all[16].AuxID);
            // Signal 16 takes bytes 64 to 67 of aux channel 1 and ends inside the 70 bytes.
            Assert.Equal(64u, all[16].DataPos);
            Assert.Equal(2u, all[17].AuxID);
            // Signal 17 would need bytes 68 to 71, so it moves to the start of aux channel 2.
            Assert.Equal(0u, all[17].DataPos);
            // An item survives conversion to bytes and back; its StartPos of 160 is bit 5 * 32.
            DBCItem back = DBCItem.ParseFrom(all[5].ToByteArray());
            Assert.Equal("S5", back.SignalName);
            Assert.Equal(0x18FF50E5u, back.MessageID);
            Assert.Equal(160u, back.StartPos);
        }

        [Fact]
        public void AWriteOnlySignalAtTheFifteenthPlaceStillClosesThePack()
        {
            var dbc = new Common.DBC();
            var msg = new Common.DBCMessage { nMessage_Id = 0x18FF50E5, Name = "BMS1" };
            for (int i = 0; i < 20; i++)
            {
                // Twenty 16-bit signals take 40 bytes and fit in one aux channel, so only the
                // fifteen-per-pack rule splits them; signal 15 is write-only.
                msg.vSignals.Add(new Common.DBCSignal { strName = "S" + i, iStartBit = (uint)(i * 16), iLength = 16, dFactor = 0.1, GlobalVariable = (uint)i,
                    ReadWrite = i == 15 ? Common.DBC.ReadWrite.WriteOnly : Common.DBC.ReadWrite.RADOnly });
            }
            dbc.messages.Add(msg);

            var packs = new Dictionary<int, List<DBCItem>>();
            uint nTotal = 0;
            Assert.True(DBCEncode.Encode(dbc, packs, 1, ref nTotal));

            // The total still counts all 20 signals, the write-only one included.
            Assert.Equal(20u, nTotal);
            // The first pack holds exactly signals 0 to 14, so the write-only signal 15 is not
            // added to it.
            Assert.Equal(Enumerable.Range(0, 15).Select(i => (uint)i), packs[0].Select(p => p.GlobalVariable));
            Assert.All(packs.Values, p => Assert.True(p.Count <= 15));
        }
    }
}
