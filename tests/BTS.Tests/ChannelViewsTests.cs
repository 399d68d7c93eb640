using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Common;
using Xunit;

namespace BTS.Tests
{
    public class ChannelViewsTests
    {
        static AuxChl Aux(int dataType, int auxID, uint typeID)
        {
            // As Network.Client fills a channel's aux channels from the channel map (data type + 100).
            return new AuxChl { ChlType = (ChlType.type)(dataType + 100), AuxID = auxID, TypeID = typeID };
        }

        [Fact]
        public void LargeViewListsTheChannelsAuxReadingsAndKeepsHiddenOnesUnchecked()
        {
            Channel chl = new Channel();
            chl.ListAuxChl.Add(Aux(2, 1, 1));
            chl.ListAuxChl.Add(Aux(2, 2, 2));
            chl.ListAuxChl.Add(Aux(3, 1, 1));
            string volt2 = ChlType.Text((ChlType.type)102) + "2";
            SysConfigParam config = new SysConfigParam();
            config.ListHideLargeAuxParam.Add(volt2);
            using (ViewDisplayLarge view = new ViewDisplayLarge())
            {
                view.SysConfig = config;
                view.RefreshAuxListBox(chl);
                CheckedListBox list = (CheckedListBox)typeof(ViewDisplayLarge).GetField("checkedListBoxAux", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);

                Assert.Equal(3, list.Items.Count);
                Assert.Equal(ChlType.Text((ChlType.type)102) + "1", list.Items[0]);
                Assert.Equal(ChlType.Text((ChlType.type)103) + "1", list.Items[2]);
                Assert.True(list.GetItemChecked(0));
                Assert.False(list.GetItemChecked(list.Items.IndexOf(volt2)));
            }
        }

        /// <summary>
        /// The main window's channel view of an 85-series cabinet, whose channels have no aux
        /// channels, idles: painted when shown, then only now and then while nothing changes (real-time
        /// data every 10 s). Run on a thread of its own, so a view painted without end fails.
        /// </summary>
        [Fact]
        public void TheChannelViewOfACabinetWithoutAuxChannelsIsNotRepaintedWhileNothingChanges()
        {
            int paints = -1;
            Exception failed = null;
            Thread t = new Thread(() =>
            {
                try
                {
                    using (StandIn s = new StandIn(o => { o.DevType = (byte)DevType.type.TYPE_5V100A; o.RtPeriodMs = 10000; }))
                    using (MainWindow w = new MainWindow(s))
                    {
                        int n = 0;
                        w.View.Paint += (o, e) => n++;
                        w.View.Invalidate();
                        MainWindow.PumpUntil(() => false, 3000);
                        paints = n;
                    }
                }
                catch (Exception e)
                {
                    failed = e;
                }
            });
            t.IsBackground = true;
            t.Start();
            Assert.True(t.Join(120000), "the channel view is painted without end");
            Assert.Null(failed);
            Assert.InRange(paints, 1, 30);
        }
    }
}
