using BTS.PipeAPI;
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
            pack.Decode("\n<?xml version=\"1.0\" encoding=\"UTF-8\"?><bts version=\"1.0\"><cmd>Connect</cmd>"
                + "<username>admin</username><password>p&amp;w</password><type>uilive</type></bts>\n\n");
            Assert.Equal("connect", pack.Cmd);

            PacketConnect connect = new PacketConnect(pack);
            connect.Decode();
            Assert.Equal("admin", connect.UserName);
            Assert.Equal("p&amp;w", connect.Pwd);
            Assert.Equal("uilive", connect.T);

            PacketConnectResp resp = new PacketConnectResp();
            resp.Result = false;
            PacketBase answer = new PacketBase();
            answer.Decode(resp.Encode());
            Assert.Equal("connect_resp", answer.Cmd);
            Assert.Contains("<result>fail</result>", answer.XmlDoc.OuterXml);
        }
    }
}
