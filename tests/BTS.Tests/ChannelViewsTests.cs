using System.Reflection;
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
    }
}
