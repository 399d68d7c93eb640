/*
 * Records a short charge on channel 1 of an in-process BtsServer, the same way the Excel export
 * test does. It then runs BTSDAExport.exe from the test's output folder with the command line the
 * download task builds. The process must exit with code 0 within two minutes. The workbook it
 * writes must have no aux sheet, because of -unaux, and its record sheet must list the kept
 * records' sequence numbers row by row.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Diagnostics;
using Common;
using Common.Nda;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// The download task's export to Excel: BTSDAExport.exe (the data analysis program's copy
    /// beside the client) takes the command line DownloadTaskItem.StartExport gives it and writes
    /// the data file's layered report (without aux data for -unaux) to the task's file, then ends.
    /// </summary>
    public class ExportTaskTests
    {
        [Fact]
        public void TheDownloadTaskExportsItsDataFileThroughBtsdaExport()
        {
            string dir = Path.Combine(Path.GetTempPath(), "BTS-" + Guid.NewGuid().ToString("N"));
            // Port 0 gets a free port from the OS; it is released at once for the server to bind.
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
                    lock (server.Device)
                    {
                        // Channel 1 this time, with the same stCCC step, cutoff and
                        // stop-after-ten-records loop as the Excel export test.
                        chl = server.Device.FindChannel(1);
                        BtsServer.SimStep charge = new BtsServer.SimStep();
                        charge.StepID = 1;
                        charge.Type = BTSPLUS.TStepType.stCCC;
                        charge.Current = 1;
                        charge.CutTime = 36000;
                        server.Device.StartTest(chl, new List<BtsServer.SimStep> { charge }, 1, 10, server.Device.NewTestID());
                    }
                    // About 10 s of polling at 50 ms; the records are copied and the channel is
                    // stopped under the device lock, so no record is added in between.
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
                    dataFile = chl.Data.Path;
                }

                // The command line DownloadTaskItem.StartExport gives BTSDAExport.exe (receive window
                // 0: none here). StartExport itself cannot start it under the test host: its path is
                // Application.StartupPath (the test host's folder) + "\\BTSDAExport.exe".
                string xls = Path.Combine(dir, "out.xls");
                // The data file and output paths are quoted, so a path containing spaces stays one
                // argument.
                string args = "-export \"" + dataFile + "\" -layer -auto \"" + xls + "\" \"0\" -nobox -progress -unaux";
                // BaseDirectory is the test's output folder, where BTSDAExport.exe has to sit for
                // this call to find it.
                using (Process p = Process.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BTSDAExport.exe"), args))
                {
                    // Waits at most two minutes, so a hung export fails the test here rather than
                    // blocking the run.
                    Assert.True(p.WaitForExit(120000));
                    Assert.Equal(0, p.ExitCode);
                }

                // NPOI reads the whole workbook into memory, so the sheet can still be checked
                // after the stream is closed.
                ISheet sheet;
                using (FileStream fs = File.OpenRead(xls))
                {
                    XSSFWorkbook book = new XSSFWorkbook(fs);
                    // With -unaux the aux sheet is left out entirely, so GetSheet returns null.
                    Assert.Null(book.GetSheet(BTSDALib.Export.NdaReport.SheetAux));
                    sheet = book.GetSheet(BTSDALib.Export.NdaReport.SheetRecord);
                }
                Assert.NotNull(sheet);
                // The header takes row 0, so ten records give a LastRowNum of 10.
                Assert.Equal(run.Count, sheet.LastRowNum);
                Assert.Equal(run.Select(d => (double)d.nSeq), Enumerable.Range(1, run.Count).Select(r => sheet.GetRow(r).GetCell(0).NumericCellValue));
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
