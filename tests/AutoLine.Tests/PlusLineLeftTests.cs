using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AutoLineLogistics.Offer.Plc.MitsubiShiPLC;
using AutoLineLogistics.Static;
using BTS.Tests;
using Common;
using Common.AutoLinePlusConfig;
using Common.AutoLinePlusConfig.ConfigInterface;
using Common.AutoLinePlusConfig.ExportData;
using Network;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using PlcServer;
using Xunit;
using P = Common.AutoLinePlusConfig.LineStatusProgress.alStatusProgress;

namespace AutoLineTests
{
    /// <summary>
    /// The Plus line window (MiniCell(..., true) in the CG mode, behind the registration check):
    /// the dryer PLC's answers of the CG executor, and 019's micro positive pressure check and
    /// custom export settings opened from the window's buttons.
    /// </summary>
    [Collection("ConfigVariable")]
    public class PlusLineLeftTests : IDisposable
    {
        private const BindingFlags Inst = BindingFlags.Instance | BindingFlags.NonPublic;
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "o-left-" + Guid.NewGuid().ToString("N"));
        private readonly string _configName = "PlusLineLeftTests" + Guid.NewGuid().ToString("N");
        private readonly McServer _plc = new McServer(0);

        public PlusLineLeftTests()
        {
            Directory.CreateDirectory(_dir);
            _plc.Start();
        }

        public void Dispose()
        {
            if (ConfigVariable.Instance.TcpClient != null)
            {
                ConfigVariable.Instance.TcpClient.StopRecvThread();
                ConfigVariable.Instance.TcpClient = null;
            }
            _plc.Stop();
            foreach (string f in Directory.GetFiles(Common.BTS.ConfigDir(), _configName + "*"))
            {
                File.Delete(f);
            }
            Directory.Delete(_dir, true);
        }

        private static object Field(object o, string name)
        {
            return o.GetType().GetField(name, Inst).GetValue(o);
        }

        /// <summary>
        /// The line window on the stand-ins: fixture 1 on channel 1-1 of the BtsServer stand-in's
        /// device, the dryer's MC-3E PLC; config sets the rest before the line is saved and opened.
        /// </summary>
        private void WithLine(Action<AutoLineConfigPlus> config, Action<BTS.MiniCell352.MiniCell, StandIn> act)
        {
            using (StandIn s = new StandIn())
            {
                Assert.NotNull(s.WaitFor(e => e.MsgType == NetEvent.type.OnGetDevList));
                AutoLineConfigPlus line = new AutoLineConfigPlus();
                line.DevType = DevType.Text((DevType.type)s.Options.DevType);
                line.devPlcType = Device.PlcType.plcGZgyy;
                line.plcTcpClientIp = "127.0.0.1";
                line.plcTcpClientProt = _plc.Port;
                line.listFixDeviceMapping.Add(new FixDeviceMapping { nIndex = 0, FixID = 1, DevID = s.Options.DevID, ExtensionName = 1 });
                line.ListFixtureConfig.Add(new FixtureConfig { FixID = 1, DevID = 1, UnitID = 1, ChlID = 1, Index = 0, Remark = "1-1" });
                line.listalStatusProgress.AddRange(new[] { P.alStatusProgress_1PutIn, P.alStatusProgress_2WaitStart, P.alStatusProgress_7Runing, P.alStatusProgress_13TestFinish });
                line.listPlcStatustype.Add(PlcStatus.type.FixID);
                line.listPlcStatusDisplay.AddRange(line.listPlcStatustype);
                config(line);
                ConfigVariable.Instance.ConfigFileName = _configName;
                AutoLineConfigPlus.SaveConfig(line, _configName);

                SysConfigParam sys = new SysConfigParam();
                sys.sysSet.StartModee = SystemSet.StartMode.HpCgModeValue;
                sys.sysSet.DefaultFormPath = _dir + "\\";
                using (BTS.MiniCell352.MiniCell wnd = new BTS.MiniCell352.MiniCell(_configName, sys, true))
                {
                    wnd.Client = s.Client;
                    try
                    {
                        act(wnd, s);
                    }
                    finally
                    {
                        wnd.StopProcess();
                        wnd.Close();
                    }
                }
            }
        }

        private static void Pump(Func<bool> done, int timeoutMs)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        [Fact]
        public void TheDryerPlcsRequestIsAnsweredWhileTheTrayRuns()
        {
            // The tray (its request word and first start barcode) is in the dryer and its test
            // runs: the CG executor answers the dryer's request by clearing D702.
            ConfigVariable.Instance.ConfigFileName = _configName;
            ConfigVariable.Instance.WriteIni("alStatusProgress1", ((int)P.alStatusProgress_7Runing).ToString());
            _plc.SetWord((int)PLCDeviceType.D, 702, 1);
            _plc.SetWord((int)PLCDeviceType.D, 736, 1);
            WithLine(c => { }, (line, s) =>
            {
                line.AutoLinePlus.SetFixProductMode(1, FixMode.Mode.Mode_hekun);
                line.StartProcess();
                Pump(() => _plc.GetWord((int)PLCDeviceType.D, 702) == 0, 30000);
                Assert.Equal(0, _plc.GetWord((int)PLCDeviceType.D, 702));
            });
        }

        [Fact]
        public void TheMicroPositiveCheckExportsTheDevicesPickedFromTheLine()
        {
            WithLine(c => c.dicDevIDRename[1] = "DEV1", (line, s) =>
            {
                line.Show();
                ((ToolStripMenuItem)Field(line, "ToolStripShowMicroPositive")).PerformClick();
                Interface.AirPressure.MicroPositiveDetectionWnd wnd = (Interface.AirPressure.MicroPositiveDetectionWnd)Field(line, "_MicroPositiveDetectionWnd");
                Assert.True(wnd.Visible);

                // 添加资源: the line's device ticked in the pick list.
                Modal.Answer(() => ((Button)Field(wnd, "btnAddResource")).PerformClick(), f =>
                {
                    if (!(f is Interface.AirPressure.SelectResWnd))
                    {
                        return false;
                    }
                    ((CheckedListBox)Field(f, "clbRes")).SetItemChecked(0, true);
                    ((Button)Field(f, "btnOK")).PerformClick();
                    return true;
                });
                Assert.Equal(new[] { 1 }, wnd.SetcteList);
                Pump(() => false, 1500);

                // 生成excel into the folder picked; the offer to open it declined.
                Modal.Answer(() => ((Button)Field(wnd, "btnGenerateExcel")).PerformClick(), f =>
                {
                    FolderBrowserDialog dlg = f.GetType().GetField("owner", Inst)?.GetValue(f) as FolderBrowserDialog;
                    if (dlg != null)
                    {
                        dlg.SelectedPath = _dir;
                        f.DialogResult = DialogResult.OK;
                        return true;
                    }
                    return Modal.Reply(f, DialogResult.No);
                });
                using (FileStream fs = File.OpenRead(Assert.Single(Directory.GetFiles(_dir, "*微正压检测.xlsx"))))
                {
                    ISheet sheet = new XSSFWorkbook(fs).GetSheetAt(0);
                    // A row a layer of the device; its PLC is no 24-channel micro pressure PLC.
                    Assert.Equal(new[] { "1", "2", "3", "4" }, Enumerable.Range(1, 4).Select(r => sheet.GetRow(r).GetCell(1).StringCellValue));
                    Assert.Equal("1", sheet.GetRow(1).GetCell(0).StringCellValue);
                    Assert.Equal("断开", sheet.GetRow(1).GetCell(2).StringCellValue);
                    Assert.Equal(string.Format(Common.Resource.Resource2.PLCTypeError, (int)s.Options.PlcType, s.Options.PlcType), sheet.GetRow(1).GetCell(5).StringCellValue);
                }
                wnd.AllowDispose = true;
                wnd.Close();
            });
        }

        [Fact]
        public void TheCustomExportEditedInTheSettingsIsSavedWithTheLine()
        {
            WithLine(c =>
            {
                c.listalStatusProgress.Add(P.UpDate);
                CustomExportData export = new CustomExportData { strDirName = "out", strFileName = "result" };
                export.ctReportConfig.listreportSetType.Add(CustomReportEnum.reportSetType.ChlInfo);
                c.listCustomExportData.Add(export);
            }, (line, s) =>
            {
                line.Show();
                bool sent = false;
                // 设置: the line's settings; the export page's custom export gets another file name,
                // OK is confirmed by an administrator's password.
                Modal.Answer(() => typeof(DevComponents.DotNetBar.BaseItem).GetMethod("OnClick", Inst).Invoke(Field(line, "btnItemSet"), new object[] { EventArgs.Empty }), f =>
                {
                    if (f is BTS.MiniCellPlus.Config.ConfigMainWnd)
                    {
                        Interface.CustomReport.CustomExportWnd custom = (Interface.CustomReport.CustomExportWnd)Field(Field(f, "_ExportDataWnd"), "_CustomExportWnd");
                        DataGridView grid = (DataGridView)Field(custom, "dataGridViewCustomExport");
                        // The export page chosen in the tree. Under Mono the window's load of its
                        // pages stopped at this grid: a type name added to its combo column throws
                        // while the grid's combo editor (EditOnEnter) is open with nothing chosen.
                        // With that editor closed and cells edited only when asked, they load again.
                        TreeNode node = ((TreeView)Field(f, "treeViewOption")).Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>())
                            .First(n => n.Text == Common.Resource.Resource.exportData);
                        f.GetType().GetMethod("SelectNodeLoadPageWnd", Inst).Invoke(f, new object[] { node });
                        Application.DoEvents();
                        grid.EditMode = DataGridViewEditMode.EditProgrammatically;
                        grid.CurrentCell = grid.Rows[0].Cells["colDirectoryName"];
                        f.GetType().GetMethod("InitPageWndParameter", Inst).Invoke(f, null);
                        grid.Rows[0].Cells["colfilename"].Value = "tray";
                        // Clicked once this answer is over, so the password dialog it opens is answered too.
                        f.BeginInvoke(new Action(((Button)Field(f, "btnOk")).PerformClick));
                        return true;
                    }
                    return Modal.LogIn(s, f, ref sent);
                });

                AutoLineConfigPlus saved = AutoLineConfigPlus.LoadConfig(_configName);
                CustomExportData data = Assert.Single(saved.listCustomExportData);
                Assert.Equal("tray", data.strFileName);
                Assert.Equal("out", data.strDirName);
            });
        }
    }
}
