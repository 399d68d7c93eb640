/*
 * Checks how ChlColor picks a state colour for a channel, and how a user's colour overrides the
 * built-in one.
 */
using System.Drawing;
using Xunit;

namespace Common.Tests
{
    public class CommonCoreChlColorTests
    {
        [Fact]
        public void ChannelIsColouredByItsState()
        {
            // A new Channel is not online, so it maps to Offline.
            Channel chl = new Channel();
            Assert.Equal(ChlColor.type.Offline, ChlColor.GetType(chl));

            chl.IsOnline = true;
            chl.WorkTypee = WorkType.type.CT_PAUSE;
            Assert.Equal(ChlColor.type.Pause, ChlColor.GetType(chl));

            // A finer client state on which no test may start counts as running.
            chl.WorkTypee = WorkType.type.Calibrate;
            Assert.Equal(ChlColor.type.Run, ChlColor.GetType(chl));
        }

        [Fact]
        public void UsersBackColourWinsOverTheDefault()
        {
            ChlColor colors = new ChlColor();
            // The default Protect back colour is read first, so the test can show that it differs
            // from Blue and that the later read is not the default by chance.
            Color before = colors.GetColor(ChlColor.type.Protect, true);

            colors.DicChlColor[ChlColor.type.Protect].BlackColor = Color.Blue;

            Assert.NotEqual(Color.Blue.ToArgb(), before.ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), colors.GetColor(ChlColor.type.Protect, true).ToArgb());
            // Text and TextToType are inverse for Protect.
            Assert.Equal(ChlColor.type.Protect, ChlColor.TextToType(ChlColor.Text(ChlColor.type.Protect)));
        }
    }
}
