using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using BTS.DownLoad;
using Common;
using Common.Nda;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// A test run on the BtsServer stand-in, downloaded by the client's download task: the
    /// versions and serial numbers through Network.Client, then the records through
    /// DownloadClient80's session, into the client's data file.
    /// </summary>
    public class ServerDownloadTests
    {
        [Fact]
        public void ARunOnTheServerIsDownloadedIntoTheDataFile()
        {
            string dir = Path.Combine(Path.GetTempPath(), "BTS-" + Guid.NewGuid().ToString("N"));
            string path = dir + ".nda";
            BtsServer.ServerOptions options = new BtsServer.ServerOptions();
            // The task reaches a remote server on the service's port; the address 127.0.0.1 would
            // mean the client runs on the server's machine and reads its files (through MySQL), so
            // the stand-in listens on another loopback address. An 80-series cabinet (CBTS24): the
            // download goes on past the versions to the serial numbers and the records.
            options.IP = "127.0.0.2";
            options.Units = 1;
            options.DevType = (byte)DevType.type.CBTS24;
            options.RtPeriodMs = 50;
            options.Speed = 60;
            options.DataDir = dir;
            DownloadTaskItem task = new DownloadTaskItem();
            using (BtsServer.BtsServer server = new BtsServer.BtsServer(options))
            {
                server.Start();
                BtsServer.SimChannel chl;
                uint testID;
                lock (server.Device)
                {
                    chl = server.Device.FindChannel(3);
                    testID = server.Device.NewTestID();
                    BtsServer.SimStep charge = new BtsServer.SimStep();
                    charge.StepID = 1;
                    charge.Type = BTSPLUS.TStepType.stCCC;
                    charge.Current = 1;
                    charge.CutTime = 36000;
                    server.Device.StartTest(chl, new List<BtsServer.SimStep> { charge }, 1, 10, testID);
                }
                List<NdaFile.NdaData29> run = null;
                for (int i = 0; i < 200 && run == null; i++)
                {
                    Thread.Sleep(50);
                    lock (server.Device)
                    {
                        if (chl.Data.Count >= 10)
                        {
                            chl.Stop();
                            run = new List<NdaFile.NdaData29>(chl.Data.Records);
                        }
                    }
                }
                Assert.NotNull(run);

                try
                {
                    task.SvrIP = options.IP;
                    task.DeviceType = DevType.type.CBTS24;
                    task.DevID = options.DevID;
                    task.UnitID = 0;
                    task.ChlID = 3;
                    task.TestID = testID;
                    task.StartTime = "2026-12-13 10:00:00";
                    task.ListAuxID.Add(new AuxType { AuxChlID = 0, AuxChlType = 0 });
                    task.ListTestNodeInfo.Add(new TestNodeInfo { Creator = "tester", TestName = "charge" });
                    task.NdaPath = path;

                    task.StartDownLoad();
                    DateTime end = DateTime.Now.AddSeconds(60);
                    while (task.Status == DownloadStatus.type.running && DateTime.Now < end)
                    {
                        Thread.Sleep(100);
                    }
                    Assert.Equal(DownloadStatus.type.finish, task.Status);
                }
                finally
                {
                    task.DisposeClient();
                }

                using (NdaFile file = new NdaFile())
                {
                    file.FilePath = path;
                    Assert.True(file.OpenFile(true));
                    Assert.True(file.ReadHead());
                    // The versions and the serial numbers the server gave.
                    Assert.True(file.HeadInfo.piVersion.nLen > 0);
                    Assert.True(file.HeadInfo.piZwjSn.nLen > 0);
                    Assert.True(file.HeadInfo.piXwjSn.nLen > 0);
                    // Every record of the run, in order, with its values.
                    Assert.Equal((uint)run.Count, file.DataCount(0, 0, 0, 0));
                    file.SeekRead(file.HeadInfo.piMainData.nBegin, SeekOrigin.Begin);
                    List<NdaFile.NdaData29> got = file.ReadNda<NdaFile.NdaData29>(run.Count);
                    Assert.Equal(run.Select(d => d.nSeq), got.Select(d => d.nSeq));
                    Assert.Equal(run.Select(d => d.iVol), got.Select(d => d.iVol));
                    Assert.Equal(run.Select(d => d.nCCap), got.Select(d => d.nCCap));
                    Assert.All(got, d => Assert.True(d.iCur > 0));
                }
            }
            File.Delete(path);
            if (Directory.Exists(dir))
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
