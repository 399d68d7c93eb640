/*
 * Checks that the channel info window opened from the channel menu shows the test note the
 * database holds for that channel's test. The test logs in through UserLogin, picks the lowest
 * channel, and writes a test row and a test_note row under that channel's device key and test ID
 * 7. It then calls the menu handler by reflection while a WinForms timer polls the open forms. The
 * timer copies the window's SN, formation and step names and closes it, which lets the handler
 * return. The copied values must match the inserted note.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common;
using Network;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// The channel menu's channel info (ChlViewRightMenu.OnMenuChlInfo) on a stand-in channel: the
    /// window it opens shows the test note the server's database keeps for the channel's test.
    /// </summary>
    public class ChannelInfoTests : IClassFixture<MariaDb>
    {
        /// <summary>
        /// The shared MariaDb fixture, used here only to write the rows the window reads.
        /// </summary>
        private readonly MariaDb _db;

        public ChannelInfoTests(MariaDb db)
        {
            _db = db;
        }

        [MariaDbFact]
        public void ChannelInfoShowsTheTestNoteOfTheChannelsTest()
        {
            using (StandIn s = new StandIn())
            {
                // The channel map must arrive first, or LookForChls finds nothing after the login.
                Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.updateChlMap));
                SysConfigParam config = new SysConfigParam();
                config.Authority = SysConfigParam.AuthorityType.BTSServer;
                // Instance flags are enough here, since only the login window's private members
                // are reached this way.
                BindingFlags inst = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
                using (UserLogin login = new UserLogin(s.Client, "admin", UserLogin.type.Login, config))
                {
                    login.UserName = "admin";
                    ((Control)typeof(UserLogin).GetField("txtPwd", inst).GetValue(login)).Text = "admin";
                    // OnOK is called directly; the reply is matched to this window through the
                    // event's Msg3.
                    typeof(UserLogin).GetMethod("OnOK", inst).Invoke(login, null);
                    NetEvent e = s.WaitFor(x => x.MsgType == NetEvent.type.getPopedom && x.Msg3 == login);
                    Assert.NotNull(e);
                    // Assert.Single makes the test fail unless the server answers with exactly one
                    // group, and likewise one user below.
                    BTSCS.PacketGetPopedomResp.UGroupInfo group = Assert.Single((List<BTSCS.PacketGetPopedomResp.UGroupInfo>)e.Msg1);
                    group.Popedom = UserLogin.BackwardSolutionlPepodomCode(group.Popedom);
                    s.Client.SetUserLoginSuccess(group, Assert.Single((List<BTSCS.PacketGetPopedomResp.UserInfo>)e.Msg2));
                }
                // The lowest ChlID channel of the device; both inserted rows are keyed to it.
                Channel chl = s.Client.LookForChls((DevType.type)s.Options.DevType, s.Options.DevID).OrderBy(c => c.ChlID).First();

                // The device key the rows use, built from the channel's device type as a byte and
                // its device ID.
                uint devUid = ValueValidate.MakeDevUid((byte)chl.DevType, chl.DevID);
                // Half an hour back, so the test has started before the window looks it up.
                DateTime start = DateTime.Now.AddMinutes(-30);
                // The test row ties test 7 to the channel's device, unit and channel.
                _db.Exec("insert into test (dev_uid,unit_id,chl_id,test_id,start_time) values (@p0,@p1,@p2,@p3,@p4)",
                    devUid, chl.UnitID, chl.ChlID, 7, start);
                // The note for the same key and test 7; its test name, step name and batch number
                // are what the window should show as formation, step name and SN.
                _db.Exec("insert into test_note (dev_uid,unit_id,chl_id,test_id,test_name,step_name,creator,batch_no,update_time) values (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8)",
                    devUid, chl.UnitID, chl.ChlID, 7, "formation-7", "steps-7.xml", "admin", "SN-CHL-7", start);

                BTSDALib.ViewChlInfo shown = null;
                string sn = null, formation = null, stepName = null;
                // A WinForms timer ticks on the UI thread, so it keeps firing inside the modal
                // loop of the window the handler opens.
                using (Timer timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (o, a) =>
                    {
                        // ToList copies the open forms, since Close below changes
                        // Application.OpenForms while it is being walked.
                        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        {
                            BTSDALib.ViewChlInfo info = f as BTSDALib.ViewChlInfo;
                            // Only a window that is already visible is read, so its fields have
                            // been filled.
                            if (info != null && info.Visible)
                            {
                                shown = info;
                                sn = info.SN;
                                formation = info.FormationName;
                                stepName = info.StepName;
                                // Closing it ends the modal loop, which lets Invoke below return.
                                info.Close();
                            }
                        }
                    };
                    timer.Start();
                    // The handler is static on BTS.ChlViewRightMenu and is reached by reflection;
                    // "1.0" is passed as its last argument.
                    typeof(MainFrame).Assembly.GetType("BTS.ChlViewRightMenu")
                        .GetMethod("OnMenuChlInfo", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                        .Invoke(null, new object[] { new SysConfigParam(), s.Client, chl, new List<Channel> { chl }, "1.0" });
                }

                // Null means the window never became visible while the handler ran.
                Assert.NotNull(shown);
                Assert.Equal("SN-CHL-7", sn);
                Assert.Equal("formation-7", formation);
                Assert.Equal("steps-7.xml", stepName);
            }
        }
    }
}
