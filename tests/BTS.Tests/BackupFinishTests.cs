/*
 * Checks the end-of-test backup path from the window's add dialog through to a finished file. A
 * test is started and recorded as started on channel 4 of a server whose database is the shared
 * MariaDb fixture. The add dialog is then driven through reflection with no test ID. The job is
 * looked up under the running test's ID, so the window must have resolved it from the channel.
 * BackupWnd's thread is started, and the test waits until the job's status becomes Finish. It then
 * checks that the backup file holds at least the channel's records.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BTS.Download;
using Common;
using Common.Nda;
using Network;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// The automatic backup window's job for a channel (BackupWnd.MenuItemAdd_Click, whose channels come from
    /// MySql.GetCurrChl) and its backup when the test ends (CheckTestFinish -> MySql.CheckFinishTable), on the rows
    /// the BtsServer stand-in keeps in the private MariaDB.
    /// </summary>
    public class BackupFinishTests : IClassFixture<MariaDb>
    {
        /// <summary>
        /// Public and non-public instance members are both included so that the private dialog
        /// fields and click handlers can be reached by name.
        /// </summary>
        private const BindingFlags Inst = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        private readonly MariaDb _db;

        public BackupFinishTests(MariaDb db)
        {
            _db = db;
        }

        /// <summary>
        /// Reads a field by its exact name; a renamed field makes GetField return null, and the
        /// call then throws instead of quietly reading nothing.
        /// </summary>
        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, Inst).GetValue(o);
        }

        [MariaDbFact]
        public void AJobAddedForARunningChannelBacksItsTestUpWhenTheTestEnds()
        {
            string dir = Path.Combine(Path.GetTempPath(), "BTS-" + Guid.NewGuid().ToString("N"));
            string backupDir = Path.Combine(dir, "backup");
            BackupParam job = null;
            BtsServer.ServerOptions o = new BtsServer.ServerOptions();
            // A remote server (see ServerDownloadTests), its database on the same address: the backup's download goes
            // through its session.
            o.IP = MariaDb.RemoteHost;
            o.Units = 1;
            o.DevType = (byte)DevType.type.CBTS24;
            o.RtPeriodMs = 50;
            o.Speed = 60;
            o.DataDir = Path.Combine(dir, "server");
            // The server writes its rows through this connection, built from the fixture's host,
            // port and credentials, into the same database the window reads.
            o.MySqlConnection = "Database=" + MariaDb.Database + ";Data Source=" + MariaDb.Host + ";Port=" + _db.Port
                + ";User Id=" + MariaDb.User + ";Password=" + MariaDb.Password + ";SslMode=None;charset=utf8";
            using (BtsServer.BtsServer server = new BtsServer.BtsServer(o))
            {
                server.Start();
                BtsServer.SimChannel chl;
                uint testID;
                lock (server.Device)
                {
                    // A test started on channel 4 as the server records a start: ten minutes' charge (ten seconds here).
                    chl = server.Device.FindChannel(4);
                    testID = server.Device.NewTestID();
                    BtsServer.SimStep charge = new BtsServer.SimStep();
                    charge.StepID = 1;
                    charge.Type = BTSPLUS.TStepType.stCCC;
                    charge.Current = 1;
                    charge.CutTime = 600;
                    server.Device.StartTest(chl, new List<BtsServer.SimStep> { charge }, 1, 10, testID);
                    // RecordStart is what writes the test's start for the server; without it the
                    // window would have no running test to attach the job to.
                    server.Device.RecordStart(chl, null, "");
                }

                Client client = new Client(o.IP, null, Common.Version.ClientVersion.VerGuaDanFlgNormal, false);
                SysConfigParam config = new SysConfigParam();
                config.Init();
                try
                {
                    client.Start();
                    for (int i = 0; i < 200 && !client.Connected; i++)
                    {
                        Thread.Sleep(50);
                    }
                    Assert.True(client.Connected);
                    using (BackupWnd wnd = new BackupWnd(new Dictionary<string, Client> { { o.IP, client } }, config))
                    {
                        // The user adds a job for the device's unit 0, channel 4, backed up into backupDir when its test ends.
                        Modal.Answer(() => typeof(BackupWnd).GetMethod("MenuItemAdd_Click", Inst).Invoke(wnd, new object[] { null, EventArgs.Empty }), f =>
                        {
                            AddBackupWnd add = f as AddBackupWnd;
                            if (add == null)
                            {
                                return false;
                            }
                            Field<ComboBox>(add, "comboBoxDevType").Text = DevType.Text(DevType.type.CBTS24);
                            Field<Control>(add, "txtDevID").Text = o.DevID.ToString();
                            Field<Control>(add, "txtUnitID").Text = "0";
                            Field<Control>(add, "txtChlID").Text = "4";
                            // The backup folder box belongs to the object in the dialog's _backSet
                            // field, not to the dialog itself, hence the nested lookup.
                            Field<Control>(Field<object>(add, "_backSet"), "txtBackupDir").Text = backupDir;
                            typeof(AddBackupWnd).GetMethod("btnOK_Click", Inst).Invoke(add, new object[] { null, EventArgs.Empty });
                            return true;
                        });
                        // No test ID was typed into the dialog, yet the job must be found under
                        // testID, which the test generated for channel 4.
                        job = BackupManager.GetParam(o.IP, DevType.type.CBTS24, o.DevID, 0, 4, testID);
                        Assert.NotNull(job);

                        wnd.Start();
                        // The loop waits up to 900 × 100 ms, about 90 s, well beyond the step's
                        // ten seconds, before the Finish check below decides the outcome.
                        for (int i = 0; i < 900 && job.TaskStatuss != BackupParam.TaskStatus.Finish; i++)
                        {
                            Thread.Sleep(100);
                        }
                    }
                    Assert.Equal(BackupParam.TaskStatus.Finish, job.TaskStatuss);
                    Assert.True(job.LastBackupResult);
                    Assert.StartsWith(backupDir, job.LastBackupFilePath);
                    using (NdaFile file = new NdaFile())
                    {
                        file.FilePath = job.LastBackupFilePath;
                        Assert.True(file.OpenFile(true));
                        Assert.True(file.ReadHead());
                        // The run's records, with the start and end the server logged for the test.
                        lock (server.Device)
                        {
                            // Only a lower bound is checked: the file may hold more than the
                            // channel's record count, read under the device lock, but not fewer.
                            Assert.InRange(file.DataCount(0, 0, 0, 0), (uint)chl.Data.Count, uint.MaxValue);
                        }
                    }
                }
                finally
                {
                    // The job reference is null if the dialog never created one, and then there is
                    // nothing to remove.
                    if (job != null)
                    {
                        BackupManager.DelTask(job);
                        BackupManager.SaveBackupSet();
                    }
                    client.Dispose();
                }
            }
            Directory.Delete(dir, true);
        }
    }
}
