using BTS.Download;
using Common;
using Xunit;

namespace BTS.Tests
{
    public class BackupTests
    {
        [Fact]
        public void AJobSetUpBeforeTheTestStartsJoinsTheBackupJobsWithTheTestsID()
        {
            Channel chl = new Channel();
            chl.SvrIP = "127.0.0.1";
            chl.DevType = DevType.type.CBTS24;
            chl.DevID = 9;
            chl.UnitID = 1;
            chl.ChlID = 77;
            BackupParam param = new BackupParam();
            param.BackupDir = "backup-77";
            param.BackupTypee = BackupParam.BackupType.BackupOnFinished;

            try
            {
                Assert.True(BackupManager.AddTask(param, chl, 0));
                // Until its test starts the job is held apart from the channels' backup jobs.
                Assert.DoesNotContain(BackupManager.GetAllTask(), t => t.ChlID == 77 && t.TestID == 0);

                Assert.True(BackupManager.SetTestID(chl.SvrIP, chl.DevType, 9, 1, 77, 501));

                BackupParam job = BackupManager.GetParam(chl.SvrIP, chl.DevType, 9, 1, 77, 501);
                Assert.NotNull(job);
                Assert.NotSame(param, job);
                Assert.Equal("backup-77", job.BackupDir);
                Assert.Equal(BackupParam.BackupType.BackupOnFinished, job.BackupTypee);
                Assert.Equal(BackupParam.TaskStatus.init, job.TaskStatuss);
                Assert.Null(BackupManager.GetParam(chl.SvrIP, chl.DevType, 9, 1, 77, 0));
            }
            finally
            {
                // The saved job would be run by every later MainFrame's backup thread (a server that isn't there).
                BackupManager.GetAllTask().FindAll(t => t.ChlID == 77).ForEach(t => BackupManager.DelTask(t));
                BackupManager.SaveBackupSet();
            }
        }
    }
}
