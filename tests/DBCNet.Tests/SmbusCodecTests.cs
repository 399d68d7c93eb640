/*
 * Round-trips an SMBus description through SmbusEncode and SmbusDecode. MakeSmbus builds one chip
 * with a read register that holds a chosen number of one-bit fields, and a write register with two
 * data bytes. The first test serialises each encoded SmbusItem and parses it back before decoding.
 * The second checks how the read bits are split over frames and that decoding joins them again.
 * Encode groups items by frame number in a dictionary, so both tests order by key to rebuild the
 * sequence.
 */
using System.Collections.Generic;
using System.Linq;
using BTSCS;
using Common;
using DBC.Net;
using Xunit;

namespace DBCNet.Tests
{
    public class SmbusCodecTests
    {
        /// <summary>
        /// nBits sets how many BitRegister entries the read register gets; entry i has name "b"+i
        /// and StartBit, GlobalVariable and DataPos equal to i, so the decoded order can be checked
        /// by name and position.
        /// </summary>
        private static SMBUS MakeSmbus(int nBits)
        {
            SMBUS smbus = new SMBUS { ID = 2, AdjacentInterval = 50 };
            Chip chip = new Chip { ChipName = "BQ40Z50", ChipAddress = 0x16, AddressLength = 1, CommFrequency = 100 };
            Register read = new Register { Name = "Voltage", Address = 0x09, AddressLength = 2, readWrite = SMBUS.RwType.eRead };
            read.RData = new ReadData { ProcessMode = DataProcess.Mode.ByTimeValue, Number = 3, Len = 2, Interval = 1000 };
            for (int i = 0; i < nBits; i++)
            {
                read.listBit.Add(new BitRegister { Name = "b" + i, StartBit = (uint)i, Length = 1, dFactor = 0.5, dOffset = 1, GlobalVariable = (uint)i, DataPos = (uint)i });
            }
            Register write = new Register { Name = "Mode", Address = 0x03, AddressLength = 2, readWrite = SMBUS.RwType.eWrite };
            write.WData = new WriteData { ProcessMode = DataProcess.Mode.ByNumberValue, Number = 1, Interval = 10, ListData = new List<byte> { 0x01, 0x60 } };
            chip.listReg.Add(read);
            chip.listReg.Add(write);
            smbus.listChip.Add(chip);
            return smbus;
        }

        [Fact]
        public void SmbusEncodedSentAndDecodedComesBackEqual()
        {
            // Four bits fit in a single frame.
            SMBUS smbus = MakeSmbus(4);
            var packs = new Dictionary<int, List<SmbusItem>>();
            uint nTotal = 0;
            Assert.True(SmbusEncode.Encode(smbus, packs, ref nTotal));

            // Through the wire format, in encode order.
            List<SmbusItem> received = packs.OrderBy(p => p.Key).SelectMany(p => p.Value)
                .Select(item => SmbusItem.ParseFrom(item.ToByteArray())).ToList();
            SMBUS back = new SMBUS();
            Assert.True(SmbusDecode.DecodeSmbus(received, back));

            Assert.Equal(2u, back.ID);
            Assert.Equal(50u, back.AdjacentInterval);
            Chip chip = Assert.Single(back.listChip);
            Assert.Equal("BQ40Z50", chip.ChipName);
            Assert.Equal(0x16u, chip.ChipAddress);
            Register read = chip.listReg.Single(r => r.Name == "Voltage");
            Assert.Equal(SMBUS.RwType.eRead, read.readWrite);
            Assert.Equal(DataProcess.Mode.ByTimeValue, read.RData.ProcessMode);
            Assert.Equal(1000u, read.RData.Interval);
            Assert.Equal(new[] { "b0", "b1", "b2", "b3" }, read.listBit.Select(b => b.Name));
            Assert.Equal(0.5, read.listBit[3].dFactor);
            // DataPos 3 on the fourth bit shows that per-bit fields come back as well as the
            // names.
            Assert.Equal(3u, read.listBit[3].DataPos);
            Register write = chip.listReg.Single(r => r.Name == "Mode");
            Assert.Equal(SMBUS.RwType.eWrite, write.readWrite);
            Assert.Equal(new byte[] { 0x01, 0x60 }, write.WData.ListData);
        }

        [Fact]
        public void ReadBitsAreSplitFifteenAFrameAndJoinedBackOnDecode()
        {
            SMBUS smbus = MakeSmbus(20);
            var packs = new Dictionary<int, List<SmbusItem>>();
            uint nTotal = 0;
            Assert.True(SmbusEncode.Encode(smbus, packs, ref nTotal));

            // 20 bits: 15 in frame 0, 5 in frame 1, where the write register follows (interface ID + 16).
            Assert.Equal(15, packs[0].Single().BitDataCount);
            Assert.Equal(5, packs[1][0].BitDataCount);
            // The second item in frame 1 is the write register, which carries SignalType 2.
            Assert.Equal(2u, packs[1][1].SignalType);
            // SMBUS ID 2 plus 16 gives 18, and this holds for every item, read and write alike.
            Assert.True(packs.Values.SelectMany(v => v).All(i => i.InterfaceID == 18));
            // Two read frames plus the write item make a total of 3.
            Assert.Equal(3u, nTotal);

            SMBUS back = new SMBUS();
            // Items are concatenated in frame order; the return value is not asserted here, only
            // that all 20 names come back in order b0 through b19.
            SmbusDecode.DecodeSmbus(packs[0].Concat(packs[1]).ToList(), back);
            Register read = back.listChip.Single().listReg.Single(r => r.Name == "Voltage");
            Assert.Equal(Enumerable.Range(0, 20).Select(i => "b" + i), read.listBit.Select(b => b.Name));
        }
    }
}
