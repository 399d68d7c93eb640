/*
 * Tests PacketBase and the packet classes without a pipe: a connect request is parsed and refused,
 * a channel-status answer is encoded, and a channel in a status request is mapped onto the
 * client's numbering.
 */
using System;
using System.Xml;
using BTS.PipeAPI;
using Common;
using Xunit;

namespace BTSPipeAPI.Tests
{
    public class PipeCommandTests
    {
        [Fact]
        public void ConnectIsParsedAndAnswered()
        {
            // What a pipe client sends to log in; the command name is matched lower-cased.
            PacketBase pack = new PacketBase();
            // The leading and trailing newlines and the capital C show that Decode tolerates
            // surrounding whitespace and lower-cases the command.
            pack.Decode("\n<?xml version=\"1.0\" encoding=\"UTF-8\"?><bts version=\"1.0\"><cmd>Connect</cmd>"
                + "<username>admin</username><password>p&amp;w</password><type>uilive</type></bts>\n\n");
            Assert.Equal("connect", pack.Cmd);

            PacketConnect connect = new PacketConnect(pack);
            connect.Decode();
            Assert.Equal("admin", connect.UserName);
            // The password comes back still escaped as it is in the XML, not turned into a plain
            // ampersand.
            Assert.Equal("p&amp;w", connect.Pwd);
            Assert.Equal("uilive", connect.T);

            PacketConnectResp resp = new PacketConnectResp();
            // A false result is written as fail.
            resp.Result = false;
            PacketBase answer = new PacketBase();
            answer.Decode(resp.Encode());
            Assert.Equal("connect_resp", answer.Cmd);
            Assert.Contains("<result>fail</result>", answer.XmlDoc.OuterXml);
        }
    

        [Fact]
        public void ChannelStatusIsAnsweredWithItsStateWordOnlyWhenPauseIsKept()
        {
            PacketGetChlStatusResp resp = new PacketGetChlStatusResp();
            Channel first = new Channel { SvrIP = "127.0.0.1", DevType = DevType.type.BTSEIS8, DevID = 1, UnitID = 0, ChlID = 11 };
            Channel second = new Channel { SvrIP = "127.0.0.1", DevID = 1, UnitID = 0, ChlID = 3 };
            // With the third item true, the first channel gives reservepause 1 and pause for its
            // running state; with it false, the second channel answers false.
            resp.ListChl.Add(new Tuple<Channel, WorkType.type, bool, bool>(first, WorkType.type.running, true, false));
            resp.ListChl.Add(new Tuple<Channel, WorkType.type, bool, bool>(second, WorkType.type.working, false, false));

            PacketBase answer = new PacketBase();
            answer.Decode(resp.Encode());
            Assert.Equal("getchlstatus_resp", answer.Cmd);
            XmlNodeList status = answer.XmlDoc.SelectNodes("/bts/list/status");
            Assert.Equal(2, status.Count);
            // A Plus device's channel 11 is answered as unit 2, channel 3; the state running is reported as pause.
            Assert.Equal("2", status[0].Attributes["subdevid"].Value);
            Assert.Equal("3", status[0].Attributes["chlid"].Value);
            Assert.Equal("1", status[0].Attributes["reservepause"].Value);
            Assert.Equal("pause", status[0].InnerText);
            Assert.Equal("false", status[1].InnerText);
        }

        [Fact]
        public void AChannelAskedForIsCountedFromOneInTheCommand()
        {
            PacketBase pack = new PacketBase();
            pack.Decode("<?xml version=\"1.0\" encoding=\"UTF-8\"?><bts version=\"1.0\"><cmd>getchlstatus</cmd><list count=\"1\">"
                + "<status ip=\"127.0.0.1\" devtype=\"202\" devid=\"1\" subdevid=\"2\" chlid=\"3\">true</status></list></bts>");
            PacketGetChlStatus req = new PacketGetChlStatus(pack);
            req.Decode();

            // Subdevid 2 and chlid 3 count from one in eights: (2 - 1) * 8 + 3 = 11, with UnitID
            // left at 0.
            Channel chl = req.ListChl[0].Item1;
            Assert.Equal(0, chl.UnitID);
            Assert.Equal(11, chl.ChlID);
            // Named by the device's uid (type 202 times 10000 plus number 1), unit and channel as asked.
            Assert.Equal("2020001-2-3", chl.devUidUnitChl_ID_ToString());
        }
    }
}
