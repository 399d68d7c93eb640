/*
 * Checks GetNewestVersionByDate, the private version query of MainWindowViewModel, against
 * LocalVersionServer. The request must go to /api/Version/App and carry the versionDate and type
 * query values. A JSON answer must come back as a ResultModel<VersionInfoModel> with its fields
 * read. An empty body must come back as a failure result instead of an exception.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using Updater.Helpers;
using Updater.Infrastructure;
using Updater.Models;
using Xunit;

namespace Updater.Tests
{
    /// <summary>
    /// The updater asks the version server (HTTP /api/Version/App) for the newest version after the one it runs.
    /// </summary>
    public class VersionCheckTests
    {
        // The view model's constructor starts the whole update (registry checks, downloads, killing the client):
        // the tests make it without its constructor and call the version check it runs.
        internal static MainWindowViewModel ViewModelWithoutStart()
        {
            // GetUninitializedObject allocates the object with every field at its default and runs
            // no constructor or field initializer. Only methods that do not rely on
            // constructor-set state work on it; FileReplacementTests uses it the same way.
            return (MainWindowViewModel)FormatterServices.GetUninitializedObject(typeof(MainWindowViewModel));
        }

        private static ResultModel<VersionInfoModel> GetNewestVersionByDate(string date, string type)
        {
            // The two string arguments are passed in the method's parameter order, date then type.
            MethodInfo m = typeof(MainWindowViewModel).GetMethod("GetNewestVersionByDate", BindingFlags.Instance | BindingFlags.NonPublic);
            return (ResultModel<VersionInfoModel>)m.Invoke(ViewModelWithoutStart(), new object[] { date, type });
        }

        [Fact]
        public void AsksTheServerWithItsVersionDateAndType_AndReadsTheNewVersion()
        {
            // The JSON carries ResultModel's Code, Success, Msg and Response, and Response holds
            // the VersionInfoModel fields that the asserts read back.
            const string answer = "{\"Code\":200,\"Success\":true,\"Msg\":\"\",\"Response\":{\"Type\":\"BTS\",\"Version\":\"8.0.0\"," +
                                  "\"VersionDate\":\"2021.03.15\",\"FileName\":\"BTSClient8.0.0_20210315.7z\",\"IsMustUpdate\":true}}";
            using (var server = new LocalVersionServer(req => Encoding.UTF8.GetBytes(answer)))
            {
                GlobalCache.ServerHost = server.Host;

                ResultModel<VersionInfoModel> result = GetNewestVersionByDate("2020.12.01", "BTS");

                Uri asked = Assert.Single(server.Requests);
                Assert.Equal("/api/Version/App", asked.AbsolutePath);
                // Contains instead of equality, so the order of the query values and any extra
                // ones do not matter.
                Assert.Contains("versionDate=2020.12.01", asked.Query);
                Assert.Contains("type=BTS", asked.Query);
                Assert.Equal(200, result.Code);
                Assert.True(result.Success);
                Assert.Equal("BTSClient8.0.0_20210315.7z", result.Response.FileName);
                Assert.Equal("2021.03.15", result.Response.VersionDate);
                Assert.True(result.Response.IsMustUpdate);
            }
        }

        [Fact]
        public void EmptyAnswer_IsAFailureWithCode999()
        {
            // An empty body cannot be read as JSON; the method reports that as Code 999 with
            // Success false and a null Response.
            using (var server = new LocalVersionServer(req => new byte[0]))
            {
                GlobalCache.ServerHost = server.Host;

                ResultModel<VersionInfoModel> result = GetNewestVersionByDate("2020.12.01", "BTS");

                Assert.Equal(999, result.Code);
                Assert.False(result.Success);
                Assert.Null(result.Response);
            }
        }
    }
}
