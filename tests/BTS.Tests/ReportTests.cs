/*
 * Checks the channel menu's DCIR, GF, export and curve-compare reports on a short charge recorded
 * by an in-process BtsServer. Run logs the admin in through UserLogin and charges one channel
 * until it holds 10 records. It then stops the channel and writes the test into the test and
 * h_test tables, with the data file's path, so the reports find it. Each test uses a different
 * channel index and calls the menu's static method by reflection inside Modal.Answer. The answer
 * fills the report's private fields and invokes its handler. The exported xlsx, or the drawn
 * curve, is then checked against the records Run returned.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Common;
using Common.Nda;
using Network;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// The analysis reports of the channel menu, as MainFrame.OnRigthMenu calls them
    /// (ChlViewRightMenu.OnMenu*), on a test the BtsServer stand-in ran: the server on the client's
    /// own machine, its test in the private MariaDB and its data file where the database says.
    /// </summary>
    public class ReportTests : IClassFixture<MariaDb>
    {
        /// <summary>
        /// Covers both public and non-public instance members, so Field and the handler lookups
        /// reach designer-generated controls.
        /// </summary>
        private const BindingFlags Inst = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        /// <summary>
        /// Shared by every test in the class through IClassFixture, so the tables keep rows from
        /// earlier tests; each test uses its own channel and test id.
        /// </summary>
        private readonly MariaDb _db;

        public ReportTests(MariaDb db)
        {
            _db = db;
        }

        /// <summary>
        /// Reads a field by name from the object's runtime type; if no such field exists, GetField
        /// returns null and GetValue then throws.
        /// </summary>
        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, Inst).GetValue(o);
        }

        /// <summary>
        /// The admin logged in on the client (as ChlMenuMiscTests does); a charge run on the
        /// channel of that index until 10 records, as the service keeps it (test, h_test.ndc_path).
        /// </summary>
        private List<NdaFile.NdaData29> Run(StandIn s, int index, out Channel chl, out uint testID)
        {
            // The client must have its channel map before logging in, or LookForChls below finds
            // no channels.
            Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.updateChlMap));
            SysConfigParam config = new SysConfigParam();
            config.Authority = SysConfigParam.AuthorityType.BTSServer;
            // The login request is sent through the dialog's OnOK, then the server's rights reply
            // is awaited for this dialog alone.
            using (UserLogin wnd = new UserLogin(s.Client, "admin", UserLogin.type.Login, config))
            {
                wnd.UserName = "admin";
                Field<Control>(wnd, "txtPwd").Text = "admin";
                typeof(UserLogin).GetMethod("OnOK", Inst).Invoke(wnd, null);
                NetEvent e = s.WaitFor(x => x.MsgType == NetEvent.type.getPopedom && x.Msg3 == wnd);
                BTSCS.PacketGetPopedomResp.UGroupInfo group = Assert.Single((List<BTSCS.PacketGetPopedomResp.UGroupInfo>)e.Msg1);
                // The group's rights code is converted with BackwardSolutionlPepodomCode before it
                // is handed to SetUserLoginSuccess.
                group.Popedom = UserLogin.BackwardSolutionlPepodomCode(group.Popedom);
                s.Client.SetUserLoginSuccess(group, Assert.Single((List<BTSCS.PacketGetPopedomResp.UserInfo>)e.Msg2));
            }
            // Channels are ordered by ChlID so an index picks the same channel each time; tests
            // use indexes 0 to 3 so each has its own channel.
            chl = s.Client.LookForChls((DevType.type)s.Options.DevType, s.Options.DevID).OrderBy(c => c.ChlID).ElementAt(index);
            BtsServer.SimChannel sim;
            List<NdaFile.NdaData29> run = null;
            // The device is shared with the server's threads, so it is read and changed only under
            // its lock.
            lock (s.Server.Device)
            {
                sim = s.Server.Device.FindChannel((uint)chl.ChlID);
                testID = s.Server.Device.NewTestID();
                // A single constant-current charge step with current 1 and cut time 36000, so the
                // channel keeps charging until the test stops it.
                BtsServer.SimStep charge = new BtsServer.SimStep();
                charge.StepID = 1;
                charge.Type = BTSPLUS.TStepType.stCCC;
                charge.Current = 1;
                charge.CutTime = 36000;
                s.Server.Device.StartTest(sim, new List<BtsServer.SimStep> { charge }, 1, 10, testID);
            }
            // This allows up to 400 waits of 50 ms, about 20 s, for 10 records.
            for (int i = 0; i < 400 && run == null; i++)
            {
                Thread.Sleep(50);
                lock (s.Server.Device)
                {
                    if (sim.Data.Count >= 10)
                    {
                        // Stopping at 10 records and copying them in the same lock means the
                        // returned list matches the data file the reports read.
                        sim.Stop();
                        run = new List<NdaFile.NdaData29>(sim.Data.Records);
                    }
                }
            }
            // Null here means the loop timed out before 10 records.
            Assert.NotNull(run);
            // The device uid is built from device type and device id, the key the reports' queries
            // look up.
            uint devUid = ValueValidate.MakeDevUid((byte)chl.DevType, chl.DevID);
            // The start is set ten minutes back so it falls before now in any time-based query.
            DateTime start = DateTime.Now.AddMinutes(-10);
            _db.Exec("insert into test (dev_uid,unit_id,chl_id,test_id,start_time) values (@p0,@p1,@p2,@p3,@p4)", devUid, chl.UnitID, chl.ChlID, testID, start);
            // The h_test row carries the data file's path, which the reports open to read the
            // records.
            _db.Exec("insert into h_test (dev_uid,unit_id,chl_id,test_id,start_time,ndc_path) values (@p0,@p1,@p2,@p3,@p4,@p5)", devUid, chl.UnitID, chl.ChlID, testID, start, sim.Data.Path);
            return run;
        }

        /// <summary>
        /// Returns the named sheet of the workbook, or null if the workbook has no sheet of that
        /// name.
        /// </summary>
        private static ISheet Sheet(string xlsx, string name)
        {
            using (FileStream fs = File.OpenRead(xlsx))
            {
                return new XSSFWorkbook(fs).GetSheet(name);
            }
        }

        /// <summary>
        /// ChlViewRightMenu is found by its full name in MainFrame's assembly and its public static
        /// handler is invoked with the given arguments.
        /// </summary>
        private static void Menu(string name, params object[] args)
        {
            typeof(MainFrame).Assembly.GetType("BTS.ChlViewRightMenu").GetMethod(name, BindingFlags.Static | BindingFlags.Public).Invoke(null, args);
        }

        [MariaDbFact]
        public void TheDcirReportGivesTheResistanceFromTheStepsFirstAndLastRecord()
        {
            string dir = Path.Combine(Path.GetTempPath(), "BTS-" + Guid.NewGuid().ToString("N"));
            // The report's saved settings file is kept and removed so the report opens on its
            // defaults; the finally block restores it.
            string config = Path.Combine(Common.BTS.CurrUserConfigDir(), "DCIRReport.iconf");
            byte[] saved = File.Exists(config) ? File.ReadAllBytes(config) : null;
            File.Delete(config);
            try
            {
                using (StandIn s = new StandIn())
                {
                    // The data file goes under the temp folder, which is deleted at the end.
                    s.Server.Device.DataDir = dir;
                    Channel chl;
                    uint testID;
                    List<NdaFile.NdaData29> run = Run(s, 0, out chl, out testID);

                    // The user takes V1 at the first and V2 at the last record of step 1, every column, and exports.
                    Modal.Answer(() => Menu("OnMenuDCIR", new SysConfigParam(), s.Client, new List<Channel> { chl }, true), f =>
                    {
                        // Only the DCIR report is answered; any other modal form is left to later
                        // ticks.
                        CurrentView.DCIRReport report = f as CurrentView.DCIRReport;
                        if (report == null)
                        {
                            return false;
                        }
                        Field<TextBox>(report, "TextBoxStepV1").Text = "1";
                        Field<TextBox>(report, "TextBoxStepV2").Text = "1";
                        Field<RadioButton>(report, "radioV1FirstRecord").Checked = true;
                        Field<RadioButton>(report, "radioV2LastRecord").Checked = true;
                        Field<TextBox>(report, "txtExportDir").Text = dir;
                        Field<TextBox>(report, "txtFileName").Text = "dcir";
                        // The export handler is invoked directly with a null sender, as the
                        // button's click would call it.
                        typeof(CurrentView.DCIRReport).GetMethod("btnExport_Click", Inst).Invoke(report, new object[] { null, EventArgs.Empty });
                        return true;
                    });

                    ISheet sheet = Sheet(Path.Combine(dir, "dcir.xlsx"), "DCIR");
                    // The last row is the single channel's result row.
                    IRow row = sheet.GetRow(sheet.LastRowNum);
                    // A report value is found by the column index of its type in AllType's order.
                    Func<DcirReportParam.type, double> value = t => row.GetCell(DcirReportParam.AllType.IndexOf(t)).NumericCellValue;
                    // Every column was left checked, so the row holds one cell for each type in
                    // AllType.
                    Assert.Equal(DcirReportParam.AllType.Count, row.LastCellNum);
                    // V1, V2 and I1 as the run recorded them (in the report's units), R = |V2 - V1| / |I1|.
                    Assert.Equal((double)run.Last().iVol / run[0].iVol, value(DcirReportParam.type.v2Value) / value(DcirReportParam.type.v1Value), 6);
                    Assert.Equal(value(DcirReportParam.type.v2Value) - value(DcirReportParam.type.v1Value), value(DcirReportParam.type.deltaV), 6);
                    // A positive resistance shows V2 differs from V1 and the current was read.
                    Assert.True(value(DcirReportParam.type.ir) > 0);
                }
            }
            finally
            {
                File.Delete(config);
                if (saved != null)
                {
                    File.WriteAllBytes(config, saved);
                }
                if (Directory.Exists(dir))
                {
                    Directory.Delete(dir, true);
                }
            }
        }

        [MariaDbFact]
        public void TheGfReportGivesEachStepsLastRecord()
        {
            string dir = Path.Combine(Path.GetTempPath(), "BTS-" + Guid.NewGuid().ToString("N"));
            // The export folder is created first because this test only writes into it.
            Directory.CreateDirectory(dir);
            try
            {
                using (StandIn s = new StandIn())
                {
                    s.Server.Device.DataDir = dir;
                    Channel chl;
                    uint testID;
                    List<NdaFile.NdaData29> run = Run(s, 1, out chl, out testID);

                    // The user exports to a folder; the report tells it is done and is closed.
                    Form gf = null;
                    // Answering runs in two stages: the GF report is filled and exported, then the
                    // done message is answered OK and the report itself is closed with OK.
                    Modal.Answer(() => Menu("OnMenuGF", new SysConfigParam(), s.Client, new List<Channel> { chl }, true), f =>
                    {
                        if (f is BTSDALib.GFReport)
                        {
                            gf = f;
                            Field<TextBox>(f, "txtDir").Text = dir;
                            Field<TextBox>(f, "txtFileName").Text = "gf";
                            typeof(BTSDALib.GFReport).GetMethod("btnExport_Click", Inst).Invoke(f, new object[] { null, EventArgs.Empty });
                            return true;
                        }
                        // gf must already be set, so only a message box that appears after the
                        // export is taken as the done message.
                        if (gf != null && Modal.Reply(f, DialogResult.OK))
                        {
                            gf.DialogResult = DialogResult.OK;
                            return true;
                        }
                        return false;
                    });

                    ISheet sheet = Sheet(Path.Combine(dir, "gf.xlsx"), "GFReport");
                    // One step ran: one row with its test and its last record's values.
                    Assert.Equal(1, sheet.LastRowNum);
                    IRow row = sheet.GetRow(1);
                    // Column 2 holds the test id of the run.
                    Assert.Equal(testID, row.GetCell(2).NumericCellValue);
                    // Column 4 holds the step id, read as text.
                    Assert.Equal("1", row.GetCell(4).ToString());
                    Assert.True(row.GetCell(7).NumericCellValue > 0);
                    Assert.True(row.GetCell(9).NumericCellValue > 0);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [MariaDbFact]
        public void TheLgExportsRecordsOfAChargeStepUnderTheChargeStepType()
        {
            string dir = Path.Combine(Path.GetTempPath(), "BTS-" + Guid.NewGuid().ToString("N"));
            try
            {
                using (StandIn s = new StandIn())
                {
                    s.Server.Device.DataDir = dir;
                    Channel chl;
                    uint testID;
                    // Only the channel matters here; the records are counted in the sheet.
                    Run(s, 3, out chl, out testID);

                    // The user exports every field of the record layer alone, one row a record.
                    Modal.Answer(() => Menu("OnMenuExport", new SysConfigParam(), s.Client, new List<Channel> { chl }, "lg"), f =>
                    {
                        if (!(f is CurrentView.LgExportWnd))
                        {
                            return false;
                        }
                        // Detail with one row per record, the record layer alone, and every field
                        // node checked.
                        Field<RadioButton>(f, "radioButtonDetail").Checked = true;
                        Field<RadioButton>(f, "radioButtonH").Checked = true;
                        Field<CheckBox>(f, "checkBoxAllLayer").Checked = false;
                        Field<TextBox>(f, "txtDir").Text = dir;
                        foreach (DevComponents.AdvTree.Node node in Field<DevComponents.AdvTree.AdvTree>(f, "advTreeExportParam").Nodes)
                        {
                            node.Checked = true;
                        }
                        typeof(CurrentView.LgExportWnd).GetMethod("btnOK_Click", Inst).Invoke(f, new object[] { null, EventArgs.Empty });
                        return true;
                    });

                    // Single fails unless exactly one file matching lg_*.xlsx was written.
                    ISheet sheet = Sheet(Directory.GetFiles(dir, "lg_*.xlsx").Single(), "Detail");
                    // Every cell of every row in the sheet, as text; null rows from gaps are
                    // skipped.
                    List<string> cells = Enumerable.Range(0, sheet.LastRowNum + 1).Select(sheet.GetRow).Where(r => r != null).SelectMany(r => r.Cells).Select(c => c.ToString()).ToList();
                    // Each of the 10 charge records shows the type CC/C exactly once.
                    Assert.Equal(10, cells.Count(c => c == "CC/C"));
                    Assert.DoesNotContain("CC/D", cells);
                    // The field headers give the unit's text.
                    Assert.Contains("Time(hh:mm:ss)", cells);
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

        [MariaDbFact]
        public void TheCurveCompareDrawsTheRunsVoltageRecordByRecord()
        {
            string dir = Path.Combine(Path.GetTempPath(), "BTS-" + Guid.NewGuid().ToString("N"));
            try
            {
                using (StandIn s = new StandIn())
                {
                    s.Server.Device.DataDir = dir;
                    Channel chl;
                    uint testID;
                    List<NdaFile.NdaData29> run = Run(s, 2, out chl, out testID);

                    // Holds the dialog's only curve; it stays null and the later checks throw if
                    // the dialog never opens.
                    ZedGraph.CurveItem curve = null;
                    Modal.Answer(() => Menu("OnMenuCurveCompare", new SysConfigParam(), s.Client, new List<Channel> { chl }, true), f =>
                    {
                        if (!(f is BTSDALib.CurverComper))
                        {
                            return false;
                        }
                        // Single asserts the graph has exactly one curve, for the one channel.
                        curve = Field<ZedGraph.ZedGraphControl>(f, "_graph").GraphPane.CurveList.Single();
                        // The dialog is closed only after its curve is captured.
                        f.DialogResult = DialogResult.OK;
                        return true;
                    });

                    // One line for the channel: each record's voltage (V) at its time.
                    Assert.Equal(run.Count, curve.Points.Count);
                    // iVol is divided by 10000 to give volts, so 36000 becomes 3.6; the plotted Y
                    // is rounded to 4 decimals before comparing.
                    Assert.Equal(run.Select(d => d.iVol / 10000.0), Enumerable.Range(0, run.Count).Select(i => Math.Round(curve.Points[i].Y, 4)));
                    // The last point's time must come after the first point's time.
                    Assert.True(curve.Points[run.Count - 1].X > curve.Points[0].X);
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
