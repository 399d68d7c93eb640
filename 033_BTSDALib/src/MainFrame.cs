using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common;
using Common.Resource;

namespace BTSDALib
{
    /// <summary>
    /// The data analysis window: every data file it is given (on its command line, by Open, or
    /// by a second copy of the program through WM_COPYDATA tagged 9000 with the files joined by
    /// "####") opens in a child window of its own; so does the data file of each channel the
    /// client's view data names (OPENLOCALBYCHL blocks joined by ">>>>").
    /// </summary>
    public class MainFrame : Form
    {
        /// <summary>
        /// The dwData tag of the message a second copy sends its arguments with.
        /// </summary>
        public const int CopyDataArgs = 9000;

        /// <summary>
        /// The first part of a block that names a channel's test (DEVTYPE, DEVID, UNITID, CHLID,
        /// TESTID: 0 or none for its newest, SVRIP ...) in place of a file.
        /// </summary>
        private const string OpenLocalByChl = "OPENLOCALBYCHL";

        private static readonly string[] ArgSeparators = new string[] { "####", ">>>>" };

        private readonly string[] _args;
        private SysConfigParam _sysConfig;

        public MainFrame(string[] args)
        {
            // The client joins a file and its options in one argument ("file"####LANGUAGE=n), as a second copy joins its arguments.
            _args = (args ?? new string[0]).SelectMany(a => a.Split(ArgSeparators, StringSplitOptions.RemoveEmptyEntries)).ToArray();
            this.IsMdiContainer = true;
            this.Text = "BTSDA";
            this.Icon = ProgramImage.Icon;
            this.Size = new System.Drawing.Size(1200, 800);
            this.StartPosition = FormStartPosition.CenterScreen;
            _sysConfig = LoadConfig();
            InitMySql();

            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem menuFile = new ToolStripMenuItem(Resource.file);
            menuFile.DropDownItems.Add(new ToolStripMenuItem(Resource.openFile, null, new EventHandler(this.MenuOpen_Click)));
            menuFile.DropDownItems.Add(new ToolStripMenuItem(Resource.exit, null, new EventHandler(this.MenuExit_Click)));
            menu.Items.Add(menuFile);
            this.MainMenuStrip = menu;
            this.Controls.Add(menu);

            this.Load += new EventHandler(this.MainFrame_Load);
            this.FormClosed += new FormClosedEventHandler(this.MainFrame_FormClosed);
        }

        private void MainFrame_FormClosed(object sender, FormClosedEventArgs e)
        {
            LogFile.GetInstance().Flush();
        }

        /// <summary>
        /// The settings of BTSDAConfig.iconf in the config folder, else the defaults with the
        /// language of Language.ini.
        /// </summary>
        internal static SysConfigParam LoadConfig()
        {
            SysConfigParam sysConfigParam = new SysConfigParam();
            string configfile = Common.BTS.ConfigDir() + "\\BTSDAConfig.iconf";
            if (File.Exists(configfile))
            {
                sysConfigParam = SysConfigParam.LoadConfigByIni(sysConfigParam, configfile);
            }
            else
            {
                sysConfigParam.Init();
                sysConfigParam.Language = (SysConfigParam.Language_Tpye)IniFile.ReadLocalInt("Language.ini", "language", "language", "0");
            }
            return sysConfigParam;
        }

        /// <summary>
        /// The server's database, reached as the client reaches it.
        /// </summary>
        private void InitMySql()
        {
            MySqlHelper.DbName = "bts63";
            MySqlHelper.UserName = "BtsClient";
            MySqlHelper.Pwd = "<db-password>";
        }

        private void MainFrame_Load(object sender, EventArgs e)
        {
            OpenFiles(_args);
        }

        /// <summary>
        /// Opens each existing data file in a child window; the others are logged.
        /// </summary>
        public List<ChildFrame> OpenFiles(IEnumerable<string> files)
        {
            List<ChildFrame> list = new List<ChildFrame>();
            foreach (string file in DataFiles(files))
            {
                if (string.IsNullOrWhiteSpace(file))
                {
                    continue;
                }
                if (!File.Exists(file))
                {
                    LogFile.LogErr("文件" + file + "不存在");
                    continue;
                }
                ChildFrame child = new ChildFrame();
                child.SysConfig = _sysConfig;
                if (!child.OpenFile(file))
                {
                    child.Dispose();
                    continue;
                }
                child.MdiParent = this;
                child.WindowState = FormWindowState.Maximized;
                child.Show();
                list.Add(child);
            }
            return list;
        }

        /// <summary>
        /// The files given, each OPENLOCALBYCHL block and its options taken as the data file the
        /// server's database names for that channel's test; a block whose test is not found is
        /// logged and left out.
        /// </summary>
        private static IEnumerable<string> DataFiles(IEnumerable<string> args)
        {
            Dictionary<string, string> chl = null;
            foreach (string arg in args.Concat(new string[] { OpenLocalByChl }))
            {
                int eq = arg.IndexOf('=');
                if (chl != null && eq > 0)
                {
                    chl[arg.Substring(0, eq)] = arg.Substring(eq + 1);
                    continue;
                }
                if (chl != null)
                {
                    string path = NdcPath(chl);
                    if (!string.IsNullOrWhiteSpace(path))
                    {
                        yield return path;
                    }
                    chl = null;
                }
                if (arg == OpenLocalByChl)
                {
                    chl = new Dictionary<string, string>();
                }
                else
                {
                    yield return arg;
                }
            }
        }

        private static string NdcPath(Dictionary<string, string> chl)
        {
            string key = string.Join("####", chl.Select(kv => kv.Key + "=" + kv.Value));
            try
            {
                string testID;
                string path = Common.MySql.GetNdcPath(chl["SVRIP"], byte.Parse(chl["DEVTYPE"]), int.Parse(chl["DEVID"]), int.Parse(chl["UNITID"]),
                    int.Parse(chl["CHLID"]), chl.TryGetValue("TESTID", out testID) ? uint.Parse(testID) : 0);
                if (string.IsNullOrWhiteSpace(path))
                {
                    LogFile.LogErr("通道" + key + "的测试不存在");
                }
                return path;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("通道" + key + " " + ex.Message);
                return null;
            }
        }

        private void MenuOpen_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "*.nda;*.ndax|*.nda;*.ndax";
                dlg.Multiselect = true;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    OpenFiles(dlg.FileNames);
                }
            }
        }

        private void MenuExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// A second copy's arguments: the files it was started with open here, and this window
        /// comes to the front.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WndDefine.WM_COPYDATA)
            {
                try
                {
                    WndDefine.COPYDATASTRUCT_NDA cds = (WndDefine.COPYDATASTRUCT_NDA)m.GetLParam(typeof(WndDefine.COPYDATASTRUCT_NDA));
                    if ((int)cds.dwData == CopyDataArgs)
                    {
                        LogFile.LogHit("WM_COPYDATA " + cds.lpData);
                        string[] files = (cds.lpData ?? string.Empty).Split(ArgSeparators, StringSplitOptions.RemoveEmptyEntries);
                        OpenFiles(files);
                        if (this.WindowState == FormWindowState.Minimized)
                        {
                            this.WindowState = FormWindowState.Normal;
                        }
                        this.Activate();
                    }
                }
                catch (Exception ex)
                {
                    LogFile.LogErr("MainFrame WM_COPYDATA " + ex.ToString());
                }
                return;
            }
            base.WndProc(ref m);
        }
    }
}
