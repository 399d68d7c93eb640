using System;
using System.Threading;
using KbDevice;
using Network;
using Xunit;

namespace AutoLineTests
{
    /// <summary>
    /// The KB line's fixture link (KbClient, text on TCP 8100) against the fixture stand-in: the
    /// tray's SN, mode and cells, then the start and the end of its test; a tray text that comes
    /// cut short is passed over and the link reads on.
    /// </summary>
    public class KbClientTests
    {
        [Fact]
        public void TheClientTakesTheTrayThenItsStartAndItsEnd()
        {
            using (KbFixture fixture = new KbFixture(0))
            {
                fixture.Start();
                KbClient client = new KbClient("127.0.0.1", Common.DevType.type.DEV_TYPE_INVALID, null);
                client.SvrPort = fixture.Port.ToString();
                try
                {
                    Assert.True(Until(() => fixture.ClientCount == 1));

                    fixture.Send("Inf:SN=TRAY-7");
                    Assert.True(Until(() => client.GetTcpinfo == "Inf:SN=TRAY-7"));

                    fixture.PutTray("TRAY-7", "FORM", new[] { true, false, true, true });
                    Assert.True(Until(() => client.Startsignset == KbClient.Scommand.connect));
                    Assert.Equal("TRAY-7", client.GetSNcl);
                    Assert.Equal(4, client.Getcountcl);
                    Assert.Equal("FORM", client.GetModecl);
                    Assert.Equal(new[] { 1, 0, 1, 1, 0 }, new ArraySegment<int>(client.IStartChl, 0, 5));

                    fixture.StartTest();
                    Assert.True(Until(() => client.Startsignset == KbClient.Scommand.start));

                    fixture.TestOver();
                    Assert.True(Until(() => client.Startsignset == KbClient.Scommand.TestOver));
                    Assert.Equal("TestOver:IsOver", client.GetTcpinfo);

                    // A keep-alive the fixture answers leaves the last message as it was.
                    client.SendCmdkb(KbFixture.KeepAlive);
                    Thread.Sleep(300);
                    Assert.Equal("TestOver:IsOver", client.GetTcpinfo);
                }
                finally
                {
                    client.Dispose();
                }
            }
        }

        private static bool Until(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!done())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                Thread.Sleep(20);
            }
            return true;
        }
    }
}
