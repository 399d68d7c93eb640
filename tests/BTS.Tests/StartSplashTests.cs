using System.Reflection;
using System.Windows.Forms;
using BTS.MenuBarView;
using Xunit;

namespace BTS.Tests
{
    public class StartSplashTests
    {
        [Fact]
        public void SplashProgressStaysWithinZeroToHundred()
        {
            using (LaunchPreWnd wnd = new LaunchPreWnd())
            {
                DevComponents.DotNetBar.Controls.CircularProgress bar = (DevComponents.DotNetBar.Controls.CircularProgress)typeof(LaunchPreWnd).GetField("progressPre", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(wnd);

                wnd.progressValues = 150;
                Assert.Equal(100, bar.Value);

                wnd.progressValues = -5;
                Assert.Equal(0, bar.Value);
            }
        }
    }
}
