/*
 * Tests for how backup jobs are stored and looked up. The first test writes one day's job list as
 * a binary file next to an empty day file, then reads a date range back through the history
 * manager. The other tests add jobs for a channel to the backup manager, bind them to a test ID,
 * and look them up by server, device type, device, unit, channel and test ID. The manager's job
 * list is shared by all tests and saved to disk, so each test removes its channel's jobs and saves
 * the set again in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using BTS.Download;
using Common;
using Xunit;

namespace BTS.Tests
{
    public class BackupTests
    {
        [Fact]
        public void AnEmptyDayFileLeavesTheFinishedJobsOfTheOtherDaysInTheHistory()
        {
            Directory.CreateDirectory(BackupManager.BackDir);
            // The dates in both file names fall inside the range queried below: 2 and 3 January,
            // between 1 and 4 January.
            string dayFile = BackupManager.BackDir + "\\Backup20010102.config";
            string emptyFile = BackupManager.BackDir + "\\Backup20010103.config";
            try
            {
                BackupParam job = new BackupParam();
                job.BackupDir = "backup-his-88";
                job.ChlID = 88;
                Assert.True(Serializer.SerializeBinary(new List<BackupParam> { job }, dayFile, Encoding.UTF8));
                // A zero-byte file for 3 January must not stop the jobs of 2 January from being
                // read.
                File.WriteAllBytes(emptyFile, new byte[0]);

                List<BackupParam> history = BackupManagerHis.GetTaskRange(new DateTime(2001, 1, 1), new DateTime(2001, 1, 4));

                Assert.Contains(history, t => t.ChlID == 88 && t.BackupDir == "backup-his-88");
            }
            finally
            {
                File.Delete(dayFile);
                File.Delete(emptyFile);
            }
        }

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
                // Test ID 0 marks a job that is added before its test starts.
                Assert.True(BackupManager.AddTask(param, chl, 0));
                // Until its test starts the job is held apart from the channels' backup jobs.
                Assert.DoesNotContain(BackupManager.GetAllTask(), t => t.ChlID == 77 && t.TestID == 0);

                Assert.True(BackupManager.SetTestID(chl.SvrIP, chl.DevType, 9, 1, 77, 501));

                BackupParam job = BackupManager.GetParam(chl.SvrIP, chl.DevType, 9, 1, 77, 501);
                Assert.NotNull(job);
                // The stored job is a separate object, yet it keeps the directory and type it was
                // given and starts in the init status.
                Assert.NotSame(param, job);
                Assert.Equal("backup-77", job.BackupDir);
                Assert.Equal(BackupParam.BackupType.BackupOnFinished, job.BackupTypee);
                Assert.Equal(BackupParam.TaskStatus.init, job.TaskStatuss);
                // After SetTestID moves the job to test 501, a lookup under test ID 0 finds
                // nothing.
                Assert.Null(BackupManager.GetParam(chl.SvrIP, chl.DevType, 9, 1, 77, 0));
            }
            finally
            {
                // The saved job would be run by every later MainFrame's backup thread (a server that isn't there).
                BackupManager.GetAllTask().FindAll(t => t.ChlID == 77).ForEach(t => BackupManager.DelTask(t));
                BackupManager.SaveBackupSet();
            }
        }

        [Fact]
        public void AJobLookedUpByTestIDIsTheOneOfItsOwnDevice()
        {
            Channel chl = new Channel();
            chl.SvrIP = "127.0.0.1";
            chl.DevType = DevType.type.CBTS24;
            chl.UnitID = 1;
            chl.ChlID = 78;
            try
            {
                chl.DevID = 9;
                Assert.True(BackupManager.AddTask(new BackupParam { BackupDir = "backup-dev9" }, chl, 502));
                // The same channel object is reused, so the two jobs share unit 1, channel 78 and
                // test 502 and differ only in their device.
                chl.DevID = 10;
                Assert.True(BackupManager.AddTask(new BackupParam { BackupDir = "backup-dev10" }, chl, 502));

                Assert.Equal("backup-dev9", BackupManager.GetParam(chl.SvrIP, chl.DevType, 9, 1, 78, 502).BackupDir);
                Assert.Equal("backup-dev10", BackupManager.GetParam(chl.SvrIP, chl.DevType, 10, 1, 78, 502).BackupDir);
            }
            finally
            {
                // This removes the jobs of channel 78 on both devices.
                BackupManager.GetAllTask().FindAll(t => t.ChlID == 78).ForEach(t => BackupManager.DelTask(t));
                BackupManager.SaveBackupSet();
            }
        }
    }
}
