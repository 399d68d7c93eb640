using BTS.RigthMenuView;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// The temperature-box dialog the channel menu's "set temp box" opens: the caller parses what
    /// it hands back as the box and floor numbers.
    /// </summary>
    public class TempBoxMapTests
    {
        [Fact]
        public void BoxAndFloorAreKeptInTheirRangesAndTextThatIsNoNumberIsEmptied()
        {
            using (TempBoxMapWnd wnd = new TempBoxMapWnd())
            {
                wnd.TempBoxID = "12";
                wnd.FloorID = "0";
                Assert.Equal("9", wnd.TempBoxID);
                Assert.Equal("1", wnd.FloorID);

                wnd.TempBoxID = "05";
                wnd.FloorID = "300";
                Assert.Equal("05", wnd.TempBoxID);
                Assert.Equal("255", wnd.FloorID);

                wnd.TempBoxID = "a";
                Assert.Equal(string.Empty, wnd.TempBoxID);
            }
        }
    }
}
