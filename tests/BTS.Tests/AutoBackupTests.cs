/*
 * Checks that an interval backup job produces a file holding exactly the records a server channel
 * recorded. The test starts a one-step charge on channel 4 and waits for ten records. It stops the
 * channel and snapshots those records. It then connects a Client and registers a job for that
 * test's ID in BackupManager. Finally it lets BackupWnd's thread run the job and opens the
 * resulting file to compare record counts. The job object returned by GetParam is shared with the
 * backup thread, and the test reads its result fields as they change.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using BTS.Download;
using Common;
using Common.Nda;
using Network;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// The automatic backup: a job in BackupManager for a channel's test, run by BackupWnd's
    /// backup thread through a DownloadTaskItem from the BtsServer stand-in into the job's folder.
    /// </summary>
    public class AutoBackupTests
    {
        [Fact]
        public void AnIntervalJobBacksTheServersRunUpIntoItsFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "BTS-" + Guid.NewGuid().ToString("N"));
            BtsServer.ServerOptions options = new BtsServer.ServerOptions();
            // A remote server (see ServerDownloadTests): the download goes through its session.
            options.IP = "127.0.0.2";
            options.Units = 1;
            options.DevType = (byte)DevType.type.CBTS24;
            options.RtPeriodMs = 50;
            options.Speed = 60;
            options.DataDir = Path.Combine(dir, "server");
            BackupParam job = null;
            using (BtsServer.BtsServer server = new BtsServer.BtsServer(options))
            {
                server.Start();
                BtsServer.SimChannel chl;
                uint testID;
                List<NdaFile.NdaData29> run = null;
                // Every read or change of the device and its channel state happens under a lock on
                // server.Device, so the test never sees the channel while it is half-updated.
                lock (server.Device)
                {
                    chl = server.Device.FindChannel(4);
                    testID = server.Device.NewTestID();
                    BtsServer.SimStep charge = new BtsServer.SimStep();
                    charge.StepID = 1;
                    charge.Type = BTSPLUS.TStepType.stCCC;
                    charge.Current = 1;
                    // The cut time is large, so the step is still charging when the loop below
                    // stops the channel; the test ends the run, not the step.
                    charge.CutTime = 36000;
                    server.Device.StartTest(chl, new List<BtsServer.SimStep> { charge }, 1, 10, testID);
                }
                // The loop polls at most 200 times at 50 ms, about 10 s, and leaves run null if
                // ten records never arrive, which fails the NotNull check.
                for (int i = 0; i < 200 && run == null; i++)
                {
                    Thread.Sleep(50);
                    lock (server.Device)
                    {
                        if (chl.Data.Count >= 10)
                        {
                            // Stopping the channel before copying its records, inside the same
                            // lock, fixes the record set, so the count compared against the backup
                            // file cannot grow afterwards.
                            chl.Stop();
                            run = new List<NdaFile.NdaData29>(chl.Data.Records);
                        }
                    }
                }
                Assert.NotNull(run);

                Client client = new Client(options.IP, null, Common.Version.ClientVersion.VerGuaDanFlgNormal, false);
                SysConfigParam config = new SysConfigParam();
                config.Init();
                try
                {
                    client.Start();
                    // The connection is asynchronous; this waits up to 200 × 50 ms for Connected
                    // before anything is asked of the server.
                    for (int i = 0; i < 200 && !client.Connected; i++)
                    {
                        Thread.Sleep(50);
                    }
                    Assert.True(client.Connected);

                    Channel target = new Channel();
                    target.SvrIP = options.IP;
                    target.DevType = DevType.type.CBTS24;
                    target.DevID = options.DevID;
                    target.UnitID = 0;
                    target.ChlID = 4;
                    BackupParam param = new BackupParam();
                    param.BackupDir = Path.Combine(dir, "backup");
                    param.BackupTypee = BackupParam.BackupType.OnTime;
                    // A zero interval; the test relies on the first backup arriving within the 600
                    // × 100 ms (60 s) the wait loop below allows.
                    param.OnTimeInterval = 0;
                    Assert.True(BackupManager.AddTask(param, target, testID));
                    // The lookup key is server IP, device type, device ID, unit, channel and test
                    // ID, so it must match what AddTask got from target and testID.
                    job = BackupManager.GetParam(options.IP, DevType.type.CBTS24, options.DevID, 0, 4, testID);

                    using (BackupWnd wnd = new BackupWnd(new Dictionary<string, Client> { { options.IP, client } }, config))
                    {
                        wnd.Start();
                        // An empty LastBackupFilePath means no backup has finished yet; leaving
                        // the using block disposes the window before the assertions run.
                        for (int i = 0; i < 600 && string.IsNullOrEmpty(job.LastBackupFilePath); i++)
                        {
                            Thread.Sleep(100);
                        }
                    }
                    Assert.True(job.LastBackupResult);
                    Assert.StartsWith(param.BackupDir, job.LastBackupFilePath);
                    using (NdaFile file = new NdaFile())
                    {
                        file.FilePath = job.LastBackupFilePath;
                        Assert.True(file.OpenFile(true));
                        Assert.True(file.ReadHead());
                        // The file must hold the same number of records as the snapshot taken when
                        // the channel was stopped, e.g. 10 records if exactly ten had arrived.
                        Assert.Equal((uint)run.Count, file.DataCount(0, 0, 0, 0));
                    }
                }
                finally
                {
                    if (job != null)
                    {
                        // The job was saved with the set while it ran; a delete is kept only once the set is saved
                        // again (a job left in the file would be taken up by the next run's AddTask, folder and all).
                        BackupManager.DelTask(job);
                        BackupManager.SaveBackupSet();
                    }
                    client.Dispose();
                }
            }
            // This line sits outside the finally block, so a failed test leaves the temporary
            // folder behind for inspection.
            Directory.Delete(dir, true);
        }
    }
}
