using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AutoLine;
using Common;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// The menu's remaining windows and timed jobs on the running client: help, automatic log-off,
    /// the start-info window the TJ_Space modes open, protection and flow settings.
    /// </summary>
    public class MenuLeftTests
    {
        private static void LogInAdmin(RunningFrame r)
        {
            Modal.Answer(() => r.Click("btnLogin_Click"), f =>
            {
                if (f is UserLogin)
                {
                    RunningFrame.LogIn((UserLogin)f, "admin", "admin");
                    return true;
                }
                return Modal.Reply(f, DialogResult.OK);
            });
            Assert.True(r.Client.IsUserLogin);
        }

        /// <summary>
        /// Help opens the help file of the working folder's Specification folder; none ships, so
        /// the missing help file is told.
        /// </summary>
        [Fact]
        public void HelpTellsTheHelpFileIsMissing()
        {
            using (RunningFrame r = new RunningFrame())
            {
                List<string> boxes = new List<string>();
                Modal.Answer(() => r.Click("btnViewHelp_Click"), f =>
                {
                    boxes.Add(RunningFrame.BoxText(f));
                    return Modal.Reply(f, DialogResult.OK);
                });
                Assert.Equal(new[] { string.Format(Common.Resource.Resource1.helpFileNotExist, "Specification\\BTS8.0.chm") }, boxes);
                // The message names the file it looked for.
                Assert.Contains("Specification\\BTS8.0.chm", boxes[0]);
            }
        }

        /// <summary>
        /// With automatic log-off set (log out after a number of idle minutes), the logged-in user
        /// stays while the mouse has been still for less than that and is logged out once it has
        /// been still for longer; the idle clock is put back as the minutes would have gone by.
        /// </summary>
        [Fact]
        public void AUserIdleForTheSetMinutesIsLoggedOff()
        {
            using (RunningFrame r = new RunningFrame())
            {
                LogInAdmin(r);
                r.Config.sysSet.LogoffType = SystemSet.Logoff.LOGOUT;
                r.Config.sysSet.LogOffSetTime = 1;
                r.Config.sysSet.IsLogOff = true;
                System.Reflection.FieldInfo idle = typeof(MainFrame).GetField("lastMovingTime", RunningFrame.Flags);
                // The timer takes the mouse's place first, then counts from it.
                RunningFrame.Pump(() => false, 2500);
                idle.SetValue(r.Frame, DateTime.Now.AddSeconds(-50));
                RunningFrame.Pump(() => false, 2500);
                Assert.True(r.Client.IsUserLogin);

                idle.SetValue(r.Frame, DateTime.Now.AddSeconds(-61));
                Assert.True(RunningFrame.Pump(() => !r.Client.IsUserLogin, 5000), "still logged in");
            }
        }

        /// <summary>
        /// The TJ_Space line's start mode opens its start-info window, a row a fixture: a process
        /// folder and tray codes entered and OK kept in the line's config for the next start; once
        /// the line starts a fixture, the timer clears its tray codes.
        /// </summary>
        [Fact]
        public void TheTJSpaceStartInfoIsKeptAndItsTraysClearedOnceStarted()
        {
            string config = Common.BTS.ConfigDir() + "\\TJ_SpaceAutoLineSysConfig.iconf";
            using (RunningFrame r = new RunningFrame())
            {
                try
                {
                    r.Config.sysSet.StartModee = SystemSet.StartMode.MM352_TJ_Space;
                    typeof(MainFrame).GetMethod("MiniCellWndInit", RunningFrame.Flags).Invoke(r.Frame, null);
                    typeof(MainFrame).GetMethod("InitHZHPThread", RunningFrame.Flags).Invoke(r.Frame, null);
                    BTS.Manual.TJ_Space.GetStartInfo wnd = Application.OpenForms.OfType<BTS.Manual.TJ_Space.GetStartInfo>().Single();
                    DataGridView grid = RunningFrame.Field<DataGridView>(wnd, "dataGridViewTestSet");
                    Assert.True(grid.RowCount > 0);
                    grid.Rows[0].Cells["ProcessPath"].Value = "/steps/tj";
                    grid.Rows[0].Cells["LeftTray"].Value = "TRAY-L1";
                    grid.Rows[0].Cells["colFormOrCap"].Value = Common.Resource.Resource.cap;
                    typeof(BTS.Manual.TJ_Space.GetStartInfo).GetMethod("btnOK_Click", RunningFrame.Flags).Invoke(wnd, new object[] { null, EventArgs.Empty });

                    StartInfo saved = AutoLineSysConfig.LoadConfig("TJ_Space").DicStartInfo[1];
                    Assert.Equal("/steps/tj", saved.StepFolder);
                    Assert.Equal("TRAY-L1", saved.LeftTrayCode);
                    Assert.False(saved.FromOrCap);

                    BTS.MiniCell352.MiniCell line = (BTS.MiniCell352.MiniCell)r.Get("_miniCellWnd");
                    line.AutoLineConfig.DicStartInfo[1].IsStart = true;
                    Assert.True(RunningFrame.Pump(() => "".Equals(grid.Rows[0].Cells["LeftTray"].Value), 8000), "tray kept");
                    Assert.False(line.AutoLineConfig.DicStartInfo[1].IsStart);
                    wnd.Dispose();
                }
                finally
                {
                    File.Delete(config);
                }
            }
        }

        private static GridItem FindItem(GridItem item, string label)
        {
            if (item.Label == label)
            {
                return item;
            }
            foreach (GridItem child in item.GridItems)
            {
                GridItem found = FindItem(child, label);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        private static TextBox FindBox(Control c)
        {
            foreach (Control child in c.Controls)
            {
                TextBox box = child as TextBox ?? FindBox(child);
                if (box != null)
                {
                    return box;
                }
            }
            return null;
        }

        /// <summary>
        /// A value typed into a property grid as the user types it: the row chosen, the text typed
        /// into the grid's edit box and Enter pressed there (a disabled grid takes no typing).
        /// </summary>
        private static void TypeInto(PropertyGrid grid, string label, string text)
        {
            Assert.True(grid.Enabled, "the grid takes no input");
            GridItem root = grid.SelectedGridItem;
            while (root.Parent != null)
            {
                root = root.Parent;
            }
            grid.SelectedGridItem = FindItem(root, label);
            TextBox box = FindBox(grid);
            box.Text = text;
            Message enter = Message.Create(box.Handle, 0x100, (IntPtr)Keys.Enter, IntPtr.Zero);
            box.PreProcessMessage(ref enter);
        }

        /// <summary>
        /// Protection settings from their button (a user logged in): a value changed and saved,
        /// the password asked, is shown again when the window next opens.
        /// </summary>
        [Fact]
        public void AProtectionValueSavedIsShownAtTheNextOpening()
        {
            string file = XmlProtect.GetPath(true, "", false);
            byte[] kept = File.Exists(file) ? File.ReadAllBytes(file) : null;
            try
            {
                using (RunningFrame r = new RunningFrame())
                {
                    LogInAdmin(r);
                    r.Config.sysSet.IsNeedPwdCheckWhenSavePrt = true;
                    List<string> boxes = new List<string>();
                    string shown = null;
                    for (int pass = 0; pass < 2; pass++)
                    {
                        bool clicked = false;
                        Modal.Answer(() => r.Click("btnPrtSet_Click"), f =>
                        {
                            if (f is AtlPrtWnd)
                            {
                                Steps.AtlPrtItem form = RunningFrame.Field<Steps.AtlPrtItem>(RunningFrame.Field<Steps.AtlPrt>(f, "_wnd"), "_wndForm");
                                PropertyGrid grid = RunningFrame.Field<Dictionary<string, PropertyGrid>>(form, "_grids")["CCChg"];
                                AtlPrtCCChg section = (AtlPrtCCChg)grid.SelectedObject;
                                if (pass == 1 || boxes.Count > 0)
                                {
                                    shown = section.P2Press;
                                    f.BeginInvoke(new Action(f.Close));
                                    return true;
                                }
                                if (!clicked)
                                {
                                    clicked = true;
                                    TypeInto(grid, "P2Press", "1.5");
                                    f.BeginInvoke(new Action(() => typeof(AtlPrtWnd).GetMethod("btnSave_Click", RunningFrame.Flags).Invoke(f, new object[] { null, EventArgs.Empty })));
                                }
                                return false;
                            }
                            if (f is UserLogin)
                            {
                                RunningFrame.LogIn((UserLogin)f, "admin", "admin");
                                return true;
                            }
                            boxes.Add(RunningFrame.BoxText(f));
                            return Modal.Reply(f, DialogResult.OK);
                        });
                    }
                    Assert.Equal(new[] { Common.Resource.Resource.saveSuccess }, boxes);
                    Assert.Equal("1.5", shown);
                }
            }
            finally
            {
                if (kept != null)
                {
                    File.WriteAllBytes(file, kept);
                }
                else
                {
                    File.Delete(file);
                }
            }
        }

        /// <summary>
        /// Flow settings from their button: the flows entered and OK are saved with the settings
        /// and read back at the next start.
        /// </summary>
        [Fact]
        public void FlowsEnteredAreSavedForTheNextStart()
        {
            using (RunningFrame r = new RunningFrame())
            {
                Modal.Answer(() => r.Click("btnFlowSet_Click"), f =>
                {
                    if (!(f is AtlFlowSet))
                    {
                        return false;
                    }
                    RunningFrame.Field<TextBox>(f, "txtFormFlow").Lines = new[] { "OCV1", "", "OCV2" };
                    RunningFrame.Field<TextBox>(f, "txtCapNewFlow").Lines = new[] { "GRADE" };
                    f.BeginInvoke(new Action(() => typeof(AtlFlowSet).GetMethod("btnOK_Click", RunningFrame.Flags).Invoke(f, new object[] { null, EventArgs.Empty })));
                    return true;
                });
                SysConfigParam saved = SysConfigParam.LoadConfigByIni(null, Path.Combine(Common.BTS.ConfigDir(), "SysConfigParam.iconf"));
                Assert.Equal(new[] { "OCV1", "OCV2" }, saved.ListFormFlow);
                Assert.Equal(new[] { "GRADE" }, saved.ListCapNewFlow);
                Assert.Empty(saved.ListCapFlow);
            }
        }
    }
}
