using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using BTS.CurrentView;
using Common;
using Xunit;

namespace BTS.Tests
{
    public class AlarmWndTests
    {
        private static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// A tip raised for a channel (as the feeding/cutting pre-test tip does) is shown on the
        /// alarm window's top row, newest first, with a copy of the channel taken when raised.
        /// </summary>
        [Fact]
        public void ATipIsShownOnTheTopRowNewestFirst()
        {
            Channel chl = new Channel { SvrIP = "127.0.0.1", DevID = 3, UnitID = 0, ChlID = 1, Volt = 3.2 };
            using (AlarmWnd wnd = new AlarmWnd(new Dictionary<string, Network.Client>()))
            {
                wnd.AddTip(chl.CloneChlBase(), 7, chl.SvrIP, "first", AlarmWnd.Lever.Tip);
                chl.Volt = 4.1;
                wnd.AddTip(chl.CloneChlBase(), 8, chl.SvrIP, "second", AlarmWnd.Lever.Tip);

                DataGridView grid = (DataGridView)typeof(AlarmWnd).GetField("dataGridViewX1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(wnd);
                IList list = (IList)typeof(AlarmWnd).GetField("_listAlarm", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(wnd);
                Assert.Equal(2, grid.RowCount);
                Assert.Equal(8u, Get<uint>(list[0], "TestID"));
                Assert.Equal(3.2, Get<ChlBase>(list[1], "Chl").Volt);
            }
        }

        /// <summary>
        /// With no row picked, a new tip on a list longer than the window leaves the view on the
        /// top row, where the newest tip is.
        /// </summary>
        [Fact]
        public void ANewTipOnALongListStaysInView()
        {
            Channel chl = new Channel { SvrIP = "127.0.0.1", DevID = 3, UnitID = 0, ChlID = 1 };
            using (AlarmWnd wnd = new AlarmWnd(new Dictionary<string, Network.Client>()))
            {
                wnd.Show();
                DataGridView grid = (DataGridView)typeof(AlarmWnd).GetField("dataGridViewX1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(wnd);
                for (uint i = 1; i <= 100; i++)
                {
                    wnd.AddTip(chl.CloneChlBase(), i, chl.SvrIP, "tip " + i, AlarmWnd.Lever.Tip);
                }
                Assert.True(grid.DisplayedRowCount(false) < grid.RowCount);
                Assert.Equal(0, grid.FirstDisplayedScrollingRowIndex);
            }
        }
    }
}
