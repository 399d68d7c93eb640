/*
 * Checks that closing the calibration window only hides it until AllowDispose is set, after which
 * closing disposes it.
 */
using Common;
using Xunit;

namespace NwCaliUI.Tests
{
    public class NwCaliUITests
    {
        [Fact]
        public void ClosingHidesTheWindowUntilTheClientAllowsItsDisposal()
        {
            NwCaliUI wnd = new NwCaliUI("BTS", SysConfigParam.Language_Tpye.English);
            wnd.Show();
            wnd.Close();
            Assert.False(wnd.IsDisposed);
            Assert.False(wnd.Visible);

            // Shown again, it is the same window.
            wnd.Show();
            Assert.True(wnd.Visible);

            // Once AllowDispose is set, the next Close really disposes the window.
            wnd.AllowDispose = true;
            wnd.Close();
            Assert.True(wnd.IsDisposed);
        }
    }
}
