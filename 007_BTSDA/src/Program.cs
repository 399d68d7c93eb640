/*
 * Starts the program and keeps it to one running copy. It sets visual styles and the program
 * images, starts the log, and records each argument. An export command runs without a window and
 * its result becomes the exit code. Otherwise RuningInstance looks for another process named
 * "BTSDAEx": if there is none, the main window runs with the arguments; if there is one, the
 * arguments are joined with "####" and sent to that process's main window in a WM_COPYDATA message
 * tagged 9000. Any startup exception is logged and the log is flushed, so it does not reach Main.
 */
using System;
using System.Windows.Forms;
using Common;
using Common.Resource;
using BTSDALib;
using System.Runtime.InteropServices;
using static Common.WndDefine;
using System.Text;
using System.Diagnostics;
using System.Threading;

namespace BTSDA
{
    static class Program
    {
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        private const int SW_SHOWNOMAL = 1;
        private const int SW_SHOWMAXIMIZED = 3;//最大化窗口

        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            ProgramImage.Icon = global::Common.Resource.Resource.bramedor_DA_ico;
            ProgramImage.Image = global::Common.Resource.Resource.bramedor_DA;

            MainFrameStart(args);
        }

        private static void MainFrameStart(string[] args)
        {
            try
            {
                LogFile.GetInstance().InitLog("BTSDA80", true);
                LogFile.LogHit("启动BTSDA");
                // The counter is pre-incremented, so arguments are logged from 1, for example "1
                // a" and "2 b".
                int i = 0;
                foreach (string x in args)
                    LogFile.LogHit(string.Format("{0} {1}", ++i, x));

                // 防止设置参数刚刚完成就启动软件导致参数来不及读取的情况
                Thread.Sleep(100);

                // The export command line (BTSDAExport.exe, started by the client's download
                // task) writes its report without a window and ends; it never hands over to a
                // running copy.
                if (ExportCommand.IsExport(args))
                {
                    // Returning here skips the single-instance check, so an export can run while a
                    // window is already open.
                    Environment.ExitCode = ExportCommand.Run(args);
                    return;
                }

                Process MyselfProcess = RuningInstance();
                if (MyselfProcess == null)
                    Application.Run(new MainFrame(args));
                else
                {
                    LogFile.LogHit("BTSDA已启动，将现有BTSDA置顶");
                    // 通过Windows消息内的数据通知现有进程，软件被重复打开，请其将界面置顶
                    COPYDATASTRUCT_NDA cd;
                    // dwData carries the fixed tag 9000 to identify this notice to the receiving
                    // window.
                    cd.dwData = (IntPtr)9000;
                    string s = string.Empty;
                    foreach (string x in args)
                        s += (x + "####");  //C++中不能使用std::wstring，通过####分隔的字符串传递
                    // For the arguments "a" and "b", the loop builds "a####b####" and TrimEnd
                    // turns it into "a####b".
                    cd.lpData = s.TrimEnd('#');
                    cd.cbData = Encoding.Default.GetBytes(s).Length * 2 + 1;//参考百度CSDN wm_copydata跨进程通信详解
                    // SendMessage blocks until the other window has handled the message; this copy
                    // then returns without opening a window of its own.
                    WndDefine.SendMessage(MyselfProcess.MainWindowHandle, (int)WindowsMessageEX.WM_COPYDATA, 0, ref cd);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("启动BTSDA时 " + ex.ToString());
                // Flushing makes sure the error reaches the log file before the process ends.
                LogFile.GetInstance().Flush();
            }

        }
        private static bool HandleRunningInstance(Process instance)
        {
            // 通过API调用，将现有BTSDA置顶
            ShowWindowAsync(instance.MainWindowHandle, SW_SHOWNOMAL);

            // Only the result of SetForegroundWindow is checked; a failure is logged and reported
            // as false.
            if (!SetForegroundWindow(instance.MainWindowHandle))
            {
                LogFile.LogErr("通过Windows消息置顶现有BTSDA失败");
                return false;
            }

            return true;
        }
        /// <returns>已有的进程， 如果无进程，返回null</returns>
        static Process RuningInstance()
        {
            // The current process is fetched so that its own entry in the list can be skipped by
            // Id.
            Process currentInstance = Process.GetCurrentProcess();

            foreach (Process process in Process.GetProcessesByName("BTSDAEx"))
            {
                try
                {
                    // Reading Handle throws for processes this account cannot open, such as
                    // another user's; these go to the catch and are skipped.
                    if (process.Handle.ToInt32() == 0)
                        continue;
                }
                catch (Exception ex)
                {
                    LogFile.LogDebug(string.Format("进程互斥获取进程句柄失败，可能是其他账号的进程:{0}", ex.Message));
                    continue;
                }

                // Returns the first other matching process; null means no other copy is running.
                if (process.Id != currentInstance.Id)
                    return process;
            }

            return null;
        }
    }
}
