/*
 * Tests the updater's file steps against temporary folders and a local HTTP server. The private
 * DownloadFilesAsync and the internal FileHelper are reached through reflection by name, so a
 * rename or signature change makes these tests fail at lookup. Each test builds its tree under
 * _root with Write. Dispose removes both _root and the shared update folder, so leftovers from one
 * test cannot satisfy another.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Updater.Helpers;
using Xunit;

namespace Updater.Tests
{
    /// <summary>
    /// The update's file work: download into the update folder, copy the new files over the client, and put the
    /// backup back when that fails.
    /// </summary>
    public class FileReplacementTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance per test, so each test gets its own root and the
        /// constructor and Dispose bracket every test.
        /// </summary>
        private readonly string _root = Path.Combine(Path.GetTempPath(), "updater-test-" + Guid.NewGuid().ToString("N"));

        public FileReplacementTests()
        {
            Directory.CreateDirectory(_root);
        }

        public void Dispose()
        {
            Directory.Delete(_root, true);
            // UpdateCatalog is static and shared by all tests; only the download test fills it, so
            // it may not exist here.
            if (Directory.Exists(GlobalCache.UpdateCatalog))
                Directory.Delete(GlobalCache.UpdateCatalog, true);
        }

        /// <summary>
        /// Writes text to a path relative to _root after creating its parent folders, and returns
        /// the full path.
        /// </summary>
        private string Write(string relPath, string text)
        {
            string path = Path.Combine(_root, relPath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        private static Task<bool> DownloadFilesAsync(MainWindowViewModel vm, List<string> files)
        {
            // Invoke wraps an exception thrown before the task is returned in
            // TargetInvocationException; a faulted task instead surfaces when awaited.
            MethodInfo m = typeof(MainWindowViewModel).GetMethod("DownloadFilesAsync", BindingFlags.Instance | BindingFlags.NonPublic);
            return (Task<bool>)m.Invoke(vm, new object[] { files });
        }

        // FileHelper is internal to the updater.
        private static bool FileHelperCall(string method, params object[] args)
        {
            // Resolves FileHelper by full name from the updater's assembly, reads its static
            // Instance property and invokes the named method on that instance, casting the result
            // to bool.
            Type t = typeof(MainWindowViewModel).Assembly.GetType("Updater.Helpers.FileHelper");
            object instance = t.GetProperty("Instance").GetValue(null);
            return (bool)t.GetMethod(method).Invoke(instance, args);
        }

        [Fact]
        public async Task Download_SavesEachFileInTheUpdateFolder()
        {
            // The handler echoes the fileName query value behind "pkg:", so the saved content
            // shows which name was asked for: BTSClient.7z is stored as "pkg:BTSClient.7z".
            using (var server = new LocalVersionServer(req => System.Text.Encoding.ASCII.GetBytes("pkg:" + req.QueryString["fileName"])))
            {
                // ServerHost is static, so each test points it at its own server before calling.
                GlobalCache.ServerHost = server.Host;

                bool ok = await DownloadFilesAsync(VersionCheckTests.ViewModelWithoutStart(), new List<string> { "BTSClient.7z" });

                Assert.True(ok);
                // Single also proves exactly one request was made for the one file.
                Assert.Equal("/api/Version/Download", server.Requests.Single().AbsolutePath);
                Assert.Equal("pkg:BTSClient.7z", File.ReadAllText(Path.Combine(GlobalCache.UpdateCatalog, "BTSClient.7z")));
            }
        }

        [Fact]
        public async Task Download_RefusesANameWithAPath()
        {
            using (var server = new LocalVersionServer(req => new byte[] { 1 }))
            {
                GlobalCache.ServerHost = server.Host;

                // ThrowsAnyAsync accepts any exception type, so either a wrapped synchronous throw
                // or a faulted task passes. The empty request list then shows the name was refused
                // before anything was fetched.
                await Assert.ThrowsAnyAsync<Exception>(() =>
                    DownloadFilesAsync(VersionCheckTests.ViewModelWithoutStart(), new List<string> { "../BTS.exe" }));
                Assert.Empty(server.Requests);
            }
        }

        [Fact]
        public void Copy_ReplacesTheClientFiles_ButNotTheUpdaterFolder()
        {
            Write("new/BTS.exe", "v2");
            Write("new/config/a.ini", "new ini");
            Write("new/Updater/BTSUpdater.exe", "new updater");
            Write("client/BTS.exe", "v1");
            Write("client/Updater/BTSUpdater.exe", "running updater");

            // The list names top-level folders to skip, so the target's Updater folder keeps the
            // running updater's file. The target has no config folder yet, so the copy must create
            // it.
            bool ok = FileHelperCall("CopyDirectory", Path.Combine(_root, "new"), Path.Combine(_root, "client"), new List<string> { "Updater" });

            Assert.True(ok);
            Assert.Equal("v2", File.ReadAllText(Path.Combine(_root, "client", "BTS.exe")));
            Assert.Equal("new ini", File.ReadAllText(Path.Combine(_root, "client", "config", "a.ini")));
            Assert.Equal("running updater", File.ReadAllText(Path.Combine(_root, "client", "Updater", "BTSUpdater.exe")));
        }

        [Fact]
        public void Recover_PutsBackTheFilesThatDiffer()
        {
            Write("backup/BTS.exe", "v1");
            Write("backup/sub/b.dll", "same");
            Write("client/BTS.exe", "half-copied v2");
            Write("client/sub/b.dll", "same");

            // Only BTS.exe differs from the backup; the equal b.dll in a subfolder checks that
            // matching files come through unchanged.
            bool ok = FileHelperCall("RecoverDirectory", Path.Combine(_root, "backup"), Path.Combine(_root, "client"));

            Assert.True(ok);
            Assert.Equal("v1", File.ReadAllText(Path.Combine(_root, "client", "BTS.exe")));
            Assert.Equal("same", File.ReadAllText(Path.Combine(_root, "client", "sub", "b.dll")));
        }

        [Fact]
        public void Recover_PutsBackAFileTheFailedCopyLeftMissing()
        {
            Write("backup/BTS.exe", "v1");
            Write("backup/config/a.ini", "old ini");
            Write("client/BTS.exe", "v1");
            // The empty config folder mimics a copy that stopped midway. Recover must add the file
            // that is missing, not only overwrite files that differ.
            Directory.CreateDirectory(Path.Combine(_root, "client", "config"));

            bool ok = FileHelperCall("RecoverDirectory", Path.Combine(_root, "backup"), Path.Combine(_root, "client"));

            Assert.True(ok);
            Assert.Equal("old ini", File.ReadAllText(Path.Combine(_root, "client", "config", "a.ini")));
        }
    }
}
