/*
 * Tests log-in and rights through a StandIn server. Login fills in UserLogin's name and private
 * password box, calls its OnOK by reflection, and waits for the getPopedom event whose Msg3 is
 * that window. Set sends a PacketSetPopedom and requires an OK error code. Each test first waits
 * for the channel map update, then reads rights back through a fresh log-in after each change.
 */
using System.Collections.Generic;
using System.Reflection;
using BTSCS;
using Common;
using Network;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// A log-in through UserLogin (the BtsServer authority) and the rights UserManagerWnd sets
    /// with SendSetPopedom, through Network.Client to the BtsServer stand-in.
    /// </summary>
    public class UserAuthorityTests
    {
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>UserLogin's OK with the name and password typed; the server's reply event.</summary>
        private static NetEvent Login(StandIn s, string user, string pwd)
        {
            SysConfigParam config = new SysConfigParam();
            // With the BTSServer authority, the log-in goes to the server, whose getPopedom reply
            // is awaited below.
            config.Authority = SysConfigParam.AuthorityType.BTSServer;
            using (UserLogin wnd = new UserLogin(s.Client, user, UserLogin.type.Login, config))
            {
                wnd.UserName = user;
                ((System.Windows.Forms.Control)typeof(UserLogin).GetField("txtPwd", Flags).GetValue(wnd)).Text = pwd;
                typeof(UserLogin).GetMethod("OnOK", Flags).Invoke(wnd, null);
                // Msg3 carries the window that asked, so only the reply to this log-in matches.
                NetEvent e = s.WaitFor(x => x.MsgType == NetEvent.type.getPopedom && x.Msg3 == wnd);
                Assert.NotNull(e);
                return e;
            }
        }

        private static void Set(StandIn s, PacketSetPopedom packet)
        {
            s.Client.SendSetPopedom(packet, null);
            NetEvent e = s.WaitFor(x => x.MsgType == NetEvent.type.SetPopedom);
            Assert.NotNull(e);
            // Msg1 carries the server's error code; any code but OK fails the test.
            Assert.Equal((byte)Packet.TError.OK, (byte)e.Msg1);
        }

        /// <summary>A rights code as the server keeps it: right n at bit n-1.</summary>
        private static byte[] Code(params UserManager.type[] rights)
        {
            // Sixteen bytes hold rights 1 to 128.
            byte[] code = new byte[16];
            foreach (UserManager.type t in rights)
            {
                // Right n goes into byte (n-1)/8 at bit (n-1)%8. For example, right 10 sets bit 1
                // of byte 1, which is the value 2.
                code[((int)t - 1) / 8] |= (byte)(1 << (((int)t - 1) % 8));
            }
            return code;
        }

        private static PacketGetPopedomResp.UGroupInfo Group(NetEvent e)
        {
            // Assert.Single fails unless the reply holds exactly one group, and it returns that
            // group.
            return Assert.Single((List<PacketGetPopedomResp.UGroupInfo>)e.Msg1);
        }

        [Fact]
        public void AUserLogsInAndAWrongPasswordIsRefused()
        {
            using (StandIn s = new StandIn())
            {
                Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.updateChlMap));

                NetEvent wrong = Login(s, "admin", "wrong");
                // Msg4 holds the password state. A wrong password gives IncorrectPassWord and an
                // empty group list.
                Assert.Equal((byte)UserManager.UsePassWordState.IncorrectPassWord, (byte)wrong.Msg4);
                Assert.Empty((List<PacketGetPopedomResp.UGroupInfo>)wrong.Msg1);

                NetEvent right = Login(s, "admin", "admin");
                // A state of 0 means accepted: the new server takes admin with password admin, and
                // that user's group is an admin group.
                Assert.Equal((byte)0, (byte)right.Msg4);
                Assert.True(Group(right).IsAdmin);
                Assert.Equal("admin", Assert.Single((List<PacketGetPopedomResp.UserInfo>)right.Msg2).UserStr);
            }
        }

        [Fact]
        public void ARightChangedWithSetPopedomIsReadBackAtTheNextLogin()
        {
            using (StandIn s = new StandIn())
            {
                Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.updateChlMap));

                // A group with the right Continue only and a user in it.
                PacketSetPopedom add = new PacketSetPopedom();
                add.ListUserGroup.Add(new PacketSetPopedom.UGroupInfo
                {
                    OperateType = PacketSetPopedom.UGroupInfo.type.add,
                    UserGroup = StrChg.StrToByte("operators"),
                    Popedom = Code(UserManager.type.Continue),
                });
                add.ListUserInfo.Add(new PacketSetPopedom.UserInfo
                {
                    OperateType = PacketSetPopedom.UserInfo.type.add,
                    User = StrChg.StrToByte("op"),
                    Pwd = StrChg.StrToByte("pw1"),
                    UserGroup = StrChg.StrToByte("operators"),
                });
                Set(s, add);

                // Only Continue was coded for the group, so Continue is allowed and Jump is
                // refused.
                PacketGetPopedomResp.UGroupInfo g = Group(Login(s, "op", "pw1"));
                Assert.True(UserManager.Allow(g.IsAdmin, g.Popedom, UserManager.type.Continue, true));
                Assert.False(UserManager.Allow(g.IsAdmin, g.Popedom, UserManager.type.Jump, true));

                // Jump given to the group.
                PacketSetPopedom modify = new PacketSetPopedom();
                // The new code lists Continue again together with Jump.
                modify.ListUserGroup.Add(new PacketSetPopedom.UGroupInfo
                {
                    OperateType = PacketSetPopedom.UGroupInfo.type.modify,
                    UserGroup = StrChg.StrToByte("operators"),
                    Popedom = Code(UserManager.type.Continue, UserManager.type.Jump),
                });
                Set(s, modify);

                g = Group(Login(s, "op", "pw1"));
                Assert.True(UserManager.Allow(g.IsAdmin, g.Popedom, UserManager.type.Jump, true));
            }
        }
    }
}
