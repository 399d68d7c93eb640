/*
 * Runs a one-step constant-current charge on channel 2 of an in-process BtsServer that writes into
 * a temporary data folder. After ten records the channel is stopped, and the test keeps a copy of
 * those records and the data file's path. A BTSDALib.ChildFrame is then set up directly on that
 * file and asked to export it to an .xlsx. The test waits for SaveAsFinished, expects no error
 * code and compares the record sheet row by row with the kept records. The whole folder is deleted
 * at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Common;
using Common.Nda;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// The menu's save-as Excel of a test on a local server (the ndax path): DownLoadWnd's
    /// AddSaveAsNdaxTask hands the channel's test to a BTSDALib.ChildFrame (ExportType
    /// OhterData, SaveAsExcel) and DownloadProgress starts its save-as; the frame exports the
    /// server's data file of the test, which the database names, into a workbook.
    /// </summary>
    public class ExcelExportTests
    {
        [Fact]
        public void ARunOnTheServerIsExportedToAWorkbookWithItsRecords()
        {
            string dir = Path.Combine(Path.GetTempPath(), "BTS-" + Guid.NewGuid().ToString("N"));
            string xlsx = Path.Combine(dir, "export", "out.xlsx");
            // Port 0 gets a free port from the OS; the listener holds it only long enough for its
            // number to be read.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            BtsServer.ServerOptions options = new BtsServer.ServerOptions();
            options.Port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            options.Units = 1;
            options.DevType = (byte)DevType.type.CBTS24;
            options.RtPeriodMs = 50;
            options.Speed = 60;
            options.DataDir = dir;
            try
            {
                List<NdaFile.NdaData29> run = null;
                string dataFile;
                using (BtsServer.BtsServer server = new BtsServer.BtsServer(options))
                {
                    server.Start();
                    BtsServer.SimChannel chl;
                    // The channel lookup and the test start happen under server.Device's lock, the
                    // same lock the polling loop below takes.
                    lock (server.Device)
                    {
                        chl = server.Device.FindChannel(2);
                        BtsServer.SimStep charge = new BtsServer.SimStep();
                        charge.StepID = 1;
                        charge.Type = BTSPLUS.TStepType.stCCC;
                        charge.Current = 1;
                        // CutTime 36000 is passed as the step's cutoff; the run is ended by
                        // chl.Stop in the loop below instead.
                        charge.CutTime = 36000;
                        server.Device.StartTest(chl, new List<BtsServer.SimStep> { charge }, 1, 10, server.Device.NewTestID());
                    }
                    // Polls up to 200 times at 50 ms, about 10 s; once at least ten records exist,
                    // the channel is stopped and its records copied under the lock.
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
                    // The path is read before the server is disposed; the file stays in dir until
                    // the finally block.
                    dataFile = chl.Data.Path;
                }

                // Set up as AddSaveAsNdaxTask sets it; the data file stands where the database's
                // ndc_path would have led the frame.
                SysConfigParam config = new SysConfigParam();
                config.Init();
                BTSDALib.ChildFrame frame = new BTSDALib.ChildFrame();
                frame.SysConfig = config;
                frame.SaveAsPath = xlsx;
                frame.ClientVersion = "BTS Client test";
                frame.SaveAsExcel = true;
                frame.ExportType = SystemDA.ExportType.OhterData;
                frame.FilePathName = dataFile;
                // The export runs on its own thread; SaveAsFinished sets the event, and the test
                // waits for it for up to 60 s.
                AutoResetEvent done = new AutoResetEvent(false);
                frame.SaveAsFinished += (s, e) => done.Set();
                frame.StartSaveAsThrad(frame.SaveAsPath);
                Assert.True(done.WaitOne(60000));
                // An empty SaveAsErrCode means the export reported no error.
                Assert.Equal(string.Empty, frame.SaveAsErrCode);

                using (FileStream fs = File.OpenRead(xlsx))
                {
                    ISheet sheet = new XSSFWorkbook(fs).GetSheet(BTSDALib.Export.NdaReport.SheetRecord);
                    Assert.NotNull(sheet);
                    // Row 0 is the header, so LastRowNum equals the record count when each record
                    // fills one row.
                    Assert.Equal(run.Count, sheet.LastRowNum);
                    // Column 0 of rows 1 to n must hold the records' sequence numbers, in the
                    // order the server wrote them.
                    List<double> seqs = Enumerable.Range(1, run.Count).Select(r => sheet.GetRow(r).GetCell(0).NumericCellValue).ToList();
                    Assert.Equal(run.Select(d => (double)d.nSeq), seqs);
                    Assert.All(Enumerable.Range(1, run.Count), r => Assert.True(sheet.GetRow(r).GetCell(6).NumericCellValue > 0));
                }
            }
            finally
            {
                if (Directory.Exists(dir))
                {
                    Directory.Delete(dir, true);
                }
            }
        }
    }
}
