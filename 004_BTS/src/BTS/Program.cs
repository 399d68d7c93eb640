/*
 * Starts the client: it exits early when the debug check fails or a calibration process is
 * running. Unless the first argument contains "Updated", it also exits when an updater process is
 * running, after bringing that process forward and showing a balloon tip. Otherwise it shows the
 * start screen and runs the main window. Only one client runs at a time: another process named BTS
 * is brought to the front through Windows calls or through a per-user named pipe carrying "show".
 * If that fails, the new copy retries or closes the other copy before running its own window.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Common;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Text;
using System.IO.Pipes;
using Common.Resource;
using System.Drawing;

namespace BTS
{
    static class Program
    {
        /// <summary>
        /// Windows消息：获取一个应用程序或控件的标题和文本
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="text"></param>
        /// <param name="nMaxCount"></param>
        /// <returns></returns>
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        public static extern int GetWindowText(IntPtr hWnd, StringBuilder text, int nMaxCount);

        #region 非托管方法

        /// <summary>
        /// SW_SHOWMAXIMIZED has the value 3, the literal passed to ShowWindowAsync in
        /// HandleRunningInstance.
        /// </summary>
        private const int SW_SHOWNOMAL = 1;
        private const int SW_SHOWMAXIMIZED = 3;
        [DllImport("User32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);
        [DllImport("User32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        #endregion

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Arguments starting with "Updated…" give false: the updater check is skipped and
            // MainFrame is not asked to check versions.
            bool startCheckVersion = !(args.Any() && args.First().Contains("Updated"));

            // When DebugVersion returns false, the program ends without any message.
            if (!TestSimuIni.DebugVersion())
            {
                return;
            }

            if(null != RuningInstance_BTSCali())
            {
                MessageBox.Show(Common.Resource.Resource.TheBTSCalibrationSoftwareHasBeenOpenedAndTheBTSClientMustNotBeStarted, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (startCheckVersion)
            {
                // GetProcessByName can return this same process as well, but no process of that
                // name is excluded; the first match is brought forward.
                var p = GetProcessByName("BTSUpdater");
                if (p != null)
                {
                    SetForegroundWindow(p.MainWindowHandle);
                    NotifyIcon i = new System.Windows.Forms.NotifyIcon();
                    i.BalloonTipText = "检测到BTS更新程序正在运行中";
                    i.Icon = ProgramImage.Icon;
                    i.Text = "BTSClient";
                    i.Visible = true;
                    i.ShowBalloonTip(3000);
                    return;
                }
            }
            ProgramImage.Icon = Resource.bramedor_icon;
            ProgramImage.Image = Resource.bramedor_image;

            // MainFrameStart blocks inside Application.Run until the main window closes, so the
            // start screen is closed only after that.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Steps.StartInterface.StartInterface.Show();
            Steps.StartInterface.StartInterface.Status = "开始启动客户端";
            MainFrameStart(startCheckVersion);
            Steps.StartInterface.StartInterface.Close();
        }

        private static void MainFrameStart(bool isCheckVersion)
        {
            try
            {
                Common.LogFile.GetInstance().InitLog("BTSClient", false);
                Common.LogFile.LogHit(string.Format("启动客户端 BTS Client {0}(R3) ({1})", "2021.07.02",
                                                                 (IntPtr.Size == 4) ? "32" : "64"));
                System.Threading.Thread.Sleep(100);
                int num = 1;
                // Each pass looks again for another BTS process, because a copy killed below can
                // disappear before the next pass.
                while (true)
                {
                    Process runningInstance = Program.RuningInstance();
                    if (runningInstance == null)
                    {
                        // Even with no other BTS process found, a pipe server that answers for
                        // this user makes this start stop without a window.
                        if (Program.RunPipe())
                            break;
                        Steps.StartInterface.StartInterface.Status = "开始创建客户端界面";
                        Application.Run(new MainFrame(false, isCheckVersion));
                        break;
                    }
                    Steps.StartInterface.StartInterface.Status = "客户端已启动，将现有客户端置顶";
                    Common.LogFile.LogHit("客户端已启动，将现有客户端置顶");
                    if (Program.HandleRunningInstance(runningInstance))
                        break;
                    // This MainFrame is built only to read isAutoLineProj. In auto-line projects
                    // the other copy is killed and the loop tries again; otherwise it waits.
                    MainFrame mainFrame = new MainFrame(true, false);
                    if (mainFrame.isAutoLineProj)
                    {
                        Common.LogFile.LogHit(Resource.HaveOtherProgHasClosed);
                        MessageBox.Show(Resource.HaveOtherProgHasClosed);
                        runningInstance.Kill();
                    }
                    else
                    {
                        Common.LogFile.LogErr(Resource.HaveOtherProg);
                        // num starts at 1 and grows after each 500 ms wait, so the fourth pass
                        // runs this window even while the other copy is still there.
                        if (num >= 4)
                        {
                            Application.Run(mainFrame);
                            break;
                        }
                        ++num;
                        System.Threading.Thread.Sleep(500);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr("启动客户端时" + ex.ToString());
            }
            finally
            {
                // Flushes the log on every exit path, including after an exception has been
                // logged.
                Common.LogFile.GetInstance().Flush();
            }
        }

        private static bool HandleRunningInstance(Process instance)
        {
            try
            {
                Program.ShowWindowAsync(instance.MainWindowHandle, 3);

                // The first attempt plus five retries 500 ms apart (about 2.5 s) are made before
                // the pipe is tried; true tells the caller that the other copy was reached.
                for (int i = 0; !Program.SetForegroundWindow(instance.MainWindowHandle); i++)
                {
                    if (i >= 5)
                    {
                        Common.LogFile.LogErr("通过Windows消息置顶现有客户端失败");
                        return Program.RunPipe();
                    }
                    System.Threading.Thread.Sleep(500);
                }
            }
            catch (EntryPointNotFoundException)
            {
                // No User32 window calls here (Mono): the pipe asks the other copy to show itself.
                return Program.RunPipe();
            }
            Common.LogFile.LogHit("通过Windows消息置顶现有客户端成功");
            return true;
        }

        private static bool RunPipe()
        {
            try
            {
                // The pipe name includes the Windows user name, so only a client started by the
                // same user is contacted.
                NamedPipeClientStream namedPipeClientStream = new NamedPipeClientStream(".",
                                                                                        "BTSClient8.0" +
                                                                                        Environment.UserName,
                                                                                        PipeDirection.InOut,
                                                                                        PipeOptions.None,
                                                                                        System.Security.Principal.
                                                                                            TokenImpersonationLevel.
                                                                                            Impersonation);
                Steps.StartInterface.StartInterface.Status = "管道超时等待";
                // Waits at most 100 ms; a timeout is logged and the method returns false, so the
                // caller goes on to start its own window or try again.
                namedPipeClientStream.Connect(100);
                System.IO.StreamWriter writer = new System.IO.StreamWriter(namedPipeClientStream);
                writer.WriteLine("show");
                writer.Flush();
                Common.LogFile.LogHit("通知现有客户端置顶");
                return true;
            }
            catch (System.TimeoutException)
            {
                Common.LogFile.LogHit("打开互斥管道超时");
            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Returns the first process named "BTS" whose Id differs from this one, or null;
        /// RuningInstance_BTSCali does the same for "BTSCali".
        /// </summary>
        public static Process RuningInstance()
        {
            Process currentProcess = Process.GetCurrentProcess();
            foreach (Process process in Process.GetProcessesByName("BTS"))
            {
                if (process.Id != currentProcess.Id)
                {
                    return process;
                }
            }
            return null;
        }

        public static Process RuningInstance_BTSCali()
        {
            Process currentProcess = Process.GetCurrentProcess();
            foreach (Process process in Process.GetProcessesByName("BTSCali"))
            {
                if (process.Id != currentProcess.Id)
                {
                    return process;
                }
            }
            return null;
        }

        /// <summary>
        /// Unlike the two lookups above, this one does not skip the current process and returns the
        /// first match or null.
        /// </summary>
        public static Process GetProcessByName(string processName)
        {
            Process[] process = Process.GetProcessesByName(processName);
            if (process != null && process.Any())
                return process.First();
            else
                return null;
        }
    }
}
