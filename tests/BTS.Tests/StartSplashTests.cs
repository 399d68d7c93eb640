/*
 * Tests the start-up splash LaunchPreWnd. Its progressValues setter clamps the circular bar to
 * 0..100, and calling StartLaunchPreWnd.Close right after Show still leaves no splash open.
 */
using System.Linq;
using System.Reflection;
using System.Threading;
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

                // 150 is above the bar's range and is clamped to 100; -5 below it is raised to 0.
                wnd.progressValues = 150;
                Assert.Equal(100, bar.Value);

                wnd.progressValues = -5;
                Assert.Equal(0, bar.Value);
            }
        }

        [Fact]
        public void SplashClosedRightAfterItIsShownDoesNotStayOpen()
        {
            StartLaunchPreWnd.Show();
            StartLaunchPreWnd.Close();
            // The three-second sleep lets the splash finish showing and closing before the open
            // forms are counted.
            Thread.Sleep(3000);
            Assert.Empty(Application.OpenForms.OfType<LaunchPreWnd>());
        }
    }
}
