/*
 * Checks that the device status list names the server's device by the remark the settings hold for
 * it, and marks the server online.
 */
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using BTS.Manual.PAN;
using Common;
using Network;
using Xunit;

namespace BTS.Tests
{
    public class InventoryTests
    {
        [Fact]
        public void InventoryListsTheServersDeviceUnderItsRemark()
        {
            using (StandIn standIn = new StandIn())
            {
                // The channel map arriving means the client knows the device, so the window below
                // has something to list.
                Assert.NotNull(standIn.WaitFor(e => e.MsgType == NetEvent.type.updateChlMap));
                SysConfigParam config = new SysConfigParam();
                // The key joins the address, the device type's enum name and the ID with
                // underscores.
                string key = string.Format("{0}_{1}_{2}", "127.0.0.1", (DevType.type)standIn.Options.DevType, standIn.Options.DevID);
                config.DicDevRemark[key] = "Cabinet A";

                using (PanStatusWnd wnd = new PanStatusWnd(config, new Dictionary<string, Client> { { "127.0.0.1", standIn.Client } }))
                {
                    wnd.RefreshDevCount();

                    // RefreshDevCount fills _listDev, which is read back by reflection.
                    IList rows = (IList)typeof(PanStatusWnd).GetField("_listDev", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(wnd);
                    Assert.Single(rows);
                    object row = rows[0];
                    Assert.Equal("Cabinet A", row.GetType().GetProperty("Dev").GetValue(row));
                    Assert.Equal(true, row.GetType().GetProperty("SvrOnLine").GetValue(row));
                }
            }
        }
    }
}
