/*
 * Checks that an inquire answer, once encoded and read back by PacketBase, carries a locked
 * channel's state and splits one fire-pressure auxiliary word into two signed readings shown in
 * degrees Celsius.
 */
using System;
using System.Xml;
using BTS.PipeAPI;
using Common;
using Xunit;

namespace BTSPipeAPI.Tests
{
    public class InquireTests
    {
        [Fact]
        public void InquiryReportsALockedChannelAndUnpacksTheFirePressureWords()
        {
            Channel chl = new Channel { SvrIP = "127.0.0.1", DevType = DevType.type.BTS, DevID = 1, UnitID = 0, ChlID = 0 };
            chl.Locked = true;
            chl.IR = 3;
            AuxChl aux = new AuxChl { AuxID = 2, ChlType = ChlType.type.T_FIRE_PRESSURE };
            // Two signed 32-bit readings in one word, as the device sends them: -5 low, 7 high.
            aux.CCap = (7L << 32) | 0xFFFFFFFBL;
            chl.ListAuxChl.Add(aux);

            PacketInquireResp resp = new PacketInquireResp();
            resp.ListChl.Add(Tuple.Create(chl, 0, "B1"));
            PacketBase answer = new PacketBase();
            // Decoding the encoded text checks the answer as a pipe client would read it, so the
            // asserts see the XML the encoder really writes.
            answer.Decode(resp.Encode());

            Assert.Equal("inquire_resp", answer.Cmd);
            XmlNode node = answer.XmlDoc.SelectSingleNode("/bts/list/inquire");
            Assert.Equal("lock", node.Attributes["workstatus"].Value);
            Assert.Equal("1", node.Attributes["open_or_close"].Value);
            // T11 takes the low half and T12 the high half, each passed through the same display
            // conversion the test applies.
            Assert.Equal(SystemUnit.ToDisplayValue(-5, Unit.UnitIndex.UI_Deg_C).ToString(), node.Attributes["T11"].Value);
            Assert.Equal(SystemUnit.ToDisplayValue(7, Unit.UnitIndex.UI_Deg_C).ToString(), node.Attributes["T12"].Value);
        }
    }
}
