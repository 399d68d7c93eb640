using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BTS.DownLoad;
using Common;
using Common.Nda;
using Network;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// Save as from the channel menu (MainFrame.OnRigthMenu -> ChlViewRightMenu.OnMenuSaveAs -> the folder
    /// dialog -> DownLoadWnd) on a MainFrame watching the BtsServer stand-in on the client's own machine, a
    /// user logged in, the server's database in the private MariaDB.
    /// </summary>
    public class SaveAsMenuTests : IClassFixture<MariaDb>
    {
        private const BindingFlags Inst = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        private readonly MariaDb _db;

        public SaveAsMenuTests(MariaDb db)
        {
            _db = db;
        }

        private static bool PumpUntil(Func<bool> done, int timeoutMs = 30000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                if (done())
                {
                    return true;
                }
                Thread.Sleep(50);
            }
            return false;
        }

        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, Inst).GetValue(o);
        }

        /// <summary>A charge run on the channel until it has 10 records, as the service keeps it (test, h_test.ndc_path).</summary>
        private List<NdaFile.NdaData29> Run(BtsServer.BtsServer server, Channel chl)
        {
            BtsServer.SimChannel sim;
            uint testID;
            lock (server.Device)
            {
                sim = server.Device.FindChannel((uint)chl.ChlID);
                testID = server.Device.NewTestID();
                BtsServer.SimStep charge = new BtsServer.SimStep();
                charge.StepID = 1;
                charge.Type = BTSPLUS.TStepType.stCCC;
                charge.Current = 1;
                charge.CutTime = 36000;
                server.Device.StartTest(sim, new List<BtsServer.SimStep> { charge }, 1, 10, testID);
            }
            List<NdaFile.NdaData29> run = null;
            for (int i = 0; i < 400 && run == null; i++)
            {
                Thread.Sleep(50);
                lock (server.Device)
                {
                    if (sim.Data.Count >= 10)
                    {
                        sim.Stop();
                        run = new List<NdaFile.NdaData29>(sim.Data.Records);
                    }
                }
            }
            Assert.NotNull(run);
            uint devUid = ValueValidate.MakeDevUid((byte)chl.DevType, chl.DevID);
            DateTime start = DateTime.Now.AddMinutes(-10);
            _db.Exec("insert into test (dev_uid,unit_id,chl_id,test_id,start_time) values (@p0,@p1,@p2,@p3,@p4)", devUid, chl.UnitID, chl.ChlID, testID, start);
            _db.Exec("insert into h_test (dev_uid,unit_id,chl_id,test_id,start_time,ndc_path) values (@p0,@p1,@p2,@p3,@p4,@p5)", devUid, chl.UnitID, chl.ChlID, testID, start, sim.Data.Path);
            return run;
        }

        [MariaDbFact]
        public void SaveAsExcelWritesTheRunsRecordsIntoAWorkbookInTheChosenFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "BTS-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The main window's timers take pool threads while they wait on the window (Control.Invoke), which this
            // thread leaves unpumped as the run goes on; Mono adds pool threads slowly, and a starved pool held the
            // database connection below past the server's connect timeout (reset by peer).
            ThreadPool.SetMinThreads(64, 64);
            string settings = Path.Combine(global::Common.BTS.ConfigDir(), "SysConfigParam.iconf");
            byte[] shipped = File.ReadAllBytes(settings);
            string lastPath = BTSAuto.Read("SaveAsPath");
            BtsServer.ServerOptions o = new BtsServer.ServerOptions();
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            o.Port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            o.Units = 1;
            o.RtPeriodMs = 200;
            o.Speed = 60;
            o.DevType = (byte)DevType.type.CBTS24;
            o.DataDir = Path.Combine(dir, "server");
            using (BtsServer.BtsServer server = new BtsServer.BtsServer(o))
            {
                server.Start();
                MainFrame frame = new MainFrame(false, false);
                try
                {
                    frame.SysConfig.ViewType = SysConfigParam.View_Type.List;
                    frame.Show();
                    Client client = frame.DicClient["127.0.0.1"];
                    client.Port = o.Port.ToString();
                    Assert.True(PumpUntil(() => client.LookForChls(DevType.type.CBTS24, o.DevID).Count == 8));
                    Channel chl = client.LookForChls(DevType.type.CBTS24, o.DevID).OrderBy(c => c.ChlID).First();
                    List<NdaFile.NdaData29> run = Run(server, chl);
                    // The admin logs in with the main window's login button.
                    Modal.Answer(() => typeof(MainFrame).GetMethod("btnLogin_Click", Inst).Invoke(frame, new object[] { null, EventArgs.Empty }), f =>
                    {
                        UserLogin login = f as UserLogin;
                        if (login != null)
                        {
                            login.UserName = "admin";
                            Field<Control>(login, "txtPwd").Text = "admin";
                            typeof(UserLogin).GetMethod("OnOK", Inst).Invoke(login, null);
                        }
                        return login != null;
                    });

                    // Save as Excel; the user picks the folder and says OK.
                    Modal.Answer(() => typeof(MainFrame).GetMethod("OnRigthMenu", Inst).Invoke(frame, new object[] { SysConfigParam.RightMenuType.SaveAsExcel, chl, new List<Channel> { chl }, new List<Channel> { chl }, null }), f =>
                    {
                        FolderBrowserDialog dlg = f.GetType().GetField("owner", Inst)?.GetValue(f) as FolderBrowserDialog;
                        if (dlg != null)
                        {
                            dlg.SelectedPath = dir;
                            f.DialogResult = DialogResult.OK;
                        }
                        return dlg != null;
                    });

                    // The server on the client's machine: the test's data file, as the database names it, exported.
                    List<DownloadProgress> tasks = Field<List<DownloadProgress>>(Field<DownLoadWnd>(frame, "_downLoadWnd"), "_listTask");
                    Assert.True(PumpUntil(() => tasks.Count == 1 && tasks[0].TaskBtsdaEx.SaveAsStatuss == BTSDALib.ChildFrame.SaveAsStatus.SaveasComplete, 60000));
                    using (FileStream fs = File.OpenRead(Assert.Single(Directory.GetFiles(dir, "*.xlsx"))))
                    {
                        ISheet sheet = new XSSFWorkbook(fs).GetSheet(BTSDALib.Export.NdaReport.SheetRecord);
                        Assert.Equal(run.Count, sheet.LastRowNum);
                        Assert.Equal(run.Select(d => (double)d.nSeq), Enumerable.Range(1, run.Count).Select(r => sheet.GetRow(r).GetCell(0).NumericCellValue));
                    }
                }
                finally
                {
                    // Closed the program's way (as MainFrameTests closes it); settings and last folder put back.
                    Modal.Answer(() => frame.Close(), f => Modal.Reply(f, DialogResult.Yes));
                    File.WriteAllBytes(settings, shipped);
                    BTSAuto.Write("SaveAsPath", lastPath);
                    frame.Dispose();
                    Directory.Delete(dir, true);
                }
            }
        }
    }
}
