/*
 * Tests UcUserLoginViewModel's log-in from the cached token file at CachePath. A cache with a
 * token marks the shared Instance as logged in with the cached user name. A cache with an empty
 * token logs it out and clears CurrUser. The test writes that file directly and deletes it in
 * finally.
 */
using System.IO;
using BTSBusinessControls.ViewModels;
using Xunit;

namespace BTS.Tests
{
    public class WpfLoginTests
    {
        [Fact]
        public void TheWpfClientLogsInWithTheCachedTokenAndOutWithoutOne()
        {
            string path = UcUserLoginViewModel.CachePath();
            try
            {
                File.WriteAllText(path, "{\"Account\":\"op1\",\"UserName\":\"Operator One\",\"Token\":\"t-123\"}");
                // Instance is shared, so the first log-in's state is still there when the second
                // call runs.
                UcUserLoginViewModel.Instance.LoginWithCacheToken();
                Assert.True(UcUserLoginViewModel.Instance.IsLogined);
                Assert.Equal("Operator One", UcUserLoginViewModel.Instance.CurrUser.UserName);

                // A cache whose token is gone logs the user out.
                File.WriteAllText(path, "{\"Account\":\"op1\",\"UserName\":\"Operator One\",\"Token\":\"\"}");
                UcUserLoginViewModel.Instance.LoginWithCacheToken();
                Assert.False(UcUserLoginViewModel.Instance.IsLogined);
                Assert.Null(UcUserLoginViewModel.Instance.CurrUser);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
