/*
 * Checks the save-as thread of BTSDALib.ChildFrame with SaveAsExcel off. It copies the file named
 * in FilePathName to the target path, raises SaveAsFinished and leaves SaveAsStatuss at finished.
 * For a file that does not exist it ends failed, with OpenFileFailed as its error code. The test
 * waits on an AutoResetEvent that the event handler sets, so each run waits at most ten seconds
 * instead of polling the status.
 */
using System;
using System.IO;
using System.Threading;
using Xunit;

namespace BTS.Tests
{
    public class SaveAsTests
    {
        [Fact]
        public void TheDownloadWindowsSaveAsCopiesTheTestsDataFileAndTellsAMissingOne()
        {
            string source = Path.Combine(Path.GetTempPath(), "BTS-" + Guid.NewGuid().ToString("N") + ".ndc");
            // The target lies in a new directory that does not exist yet, so the save-as must
            // create it; the finally block deletes that whole directory.
            string target = Path.Combine(Path.GetTempPath(), "BTS-" + Guid.NewGuid().ToString("N"), "out.ndax");
            File.WriteAllBytes(source, new byte[] { 1, 2, 3, 4, 5 });
            try
            {
                BTSDALib.ChildFrame task = new BTSDALib.ChildFrame();
                // With SaveAsExcel off, the output is a plain byte copy of the source, which the
                // comparison against the five written bytes below checks.
                task.SaveAsExcel = false;
                task.FilePathName = source;
                AutoResetEvent done = new AutoResetEvent(false);
                task.SaveAsFinished += (s, e) => done.Set();
                task.StartSaveAsThrad(target);
                Assert.True(done.WaitOne(10000));
                Assert.Equal(BTSDALib.ChildFrame.SaveAsStatus.finished, task.SaveAsStatuss);
                Assert.Equal(new byte[] { 1, 2, 3, 4, 5 }, File.ReadAllBytes(target));

                // A new task: the first one's thread tells it finished just before it ends, and a task starts no
                // second save-as while its thread lives.
                task = new BTSDALib.ChildFrame();
                task.SaveAsExcel = false;
                task.SaveAsFinished += (s, e) => done.Set();
                // Adding a suffix to the source path names a file that was never written, so
                // opening it fails and the task ends failed.
                task.FilePathName = source + ".gone";
                task.StartSaveAsThrad(target + "2");
                Assert.True(done.WaitOne(10000));
                Assert.Equal(BTSDALib.ChildFrame.SaveAsStatus.failed, task.SaveAsStatuss);
                Assert.Equal(Common.Resource.Resource.OpenFileFailed, task.SaveAsErrCode);
            }
            finally
            {
                File.Delete(source);
                Directory.Delete(Path.GetDirectoryName(target), true);
            }
        }
    }
}
