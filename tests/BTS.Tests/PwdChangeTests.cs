/*
 * Changes the admin password through PwdChange by setting its private text boxes and invoking OnOK
 * by reflection, all against a StandIn's server. The SetPopedom reply must be OK. After that, a
 * login with the old password is refused and a login with the new one is accepted. LoginResult
 * sends one Login request and picks out its reply by a fresh tag object.
 */
using System.Reflection;
using System.Windows.Forms;
using BTSCS;
using Common;
using Network;
using Xunit;

namespace BTS.Tests
{
    public class PwdChangeTests
    {
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>
        /// The new object tag is compared by reference, so only the reply to this request matches;
        /// Msg4 carries the result byte, where 0 means accepted.
        /// </summary>
        private static byte LoginResult(StandIn s, string user, string pwd)
        {
            PacketGetPopedom get = new PacketGetPopedom();
            get.ListGetUserInfo.Add(new PacketGetPopedom.UserInfo
            {
                OperateType = PacketGetPopedom.UserInfo.type.Login,
                User = StrChg.StrToByte(user),
                Pwd = StrChg.StrToByte(pwd),
            });
            object tag = new object();
            s.Client.SendGetPopedom(get, tag);
            NetEvent e = s.WaitFor(x => x.MsgType == NetEvent.type.getPopedom && x.Msg3 == tag);
            Assert.NotNull(e);
            return (byte)e.Msg4;
        }

        [Fact]
        public void APasswordChangedLetsTheUserInWithTheNewOneOnly()
        {
            using (StandIn s = new StandIn())
            {
                // Waiting for the channel map first ensures the client is connected before the
                // window sends anything.
                Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.updateChlMap));
                using (PwdChange wnd = new PwdChange(s.Client))
                {
                    wnd.UserName = "admin";
                    wnd.UserGroup = "admin";
                    wnd.PwdOld = "admin";
                    ((Control)typeof(PwdChange).GetField("txtOldPwd", Flags).GetValue(wnd)).Text = "admin";
                    ((Control)typeof(PwdChange).GetField("txtNewPwd", Flags).GetValue(wnd)).Text = "n3w";
                    ((Control)typeof(PwdChange).GetField("txtNewPwdCheck", Flags).GetValue(wnd)).Text = "n3w";
                    typeof(PwdChange).GetMethod("OnOK", Flags).Invoke(wnd, null);

                    NetEvent set = s.WaitFor(x => x.MsgType == NetEvent.type.SetPopedom);
                    Assert.NotNull(set);
                    Assert.Equal((byte)Packet.TError.OK, (byte)set.Msg1);
                }

                // The old password is tried only after SetPopedom returned OK, so it must be
                // refused.
                Assert.Equal((byte)UserManager.UsePassWordState.IncorrectPassWord, LoginResult(s, "admin", "admin"));
                Assert.Equal((byte)0, LoginResult(s, "admin", "n3w"));
            }
        }
    }
}
