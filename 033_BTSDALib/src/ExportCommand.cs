using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BTSDALib.Export;
using Common;
using Common.Nda;

namespace BTSDALib
{
    /// <summary>
    /// The data analysis program's export command line, as the client's download task starts
    /// it (BTSDAExport.exe, a copy of the program):
    /// -export "data file" -layer -auto "out file" "receive window handle" -nobox -progress [-unaux]
    /// The data file is written as the layered report (NdaReport, Layer) to the out file, without
    /// the aux sheet when -unaux is given. Progress goes to the receive window as message 0x4E7A
    /// (20090): WParam 1 with the percent while it runs (-progress), 0 with 100 when done, 2 with
    /// 101 when it failed. No window is shown; without -auto and -nobox the result is shown in a
    /// message box.
    /// </summary>
    public class ExportCommand
    {
        /// <summary>
        /// The message the client's windows take export progress by.
        /// </summary>
        public const int WM_EXPORT_PROGRESS = 0x4E7A;
        public const int MsgDone = 0;
        public const int MsgProgress = 1;
        public const int MsgFailed = 2;
        public const int ProgressFailed = 101;

        [DllImport("User32.dll", EntryPoint = "PostMessage")]
        private static extern bool PostMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        private string _ndaPath = string.Empty;
        private string _outPath = string.Empty;
        private IntPtr _receiveHandle = IntPtr.Zero;
        private SystemDA.ExportType _exportType = SystemDA.ExportType.Layer;
        private bool _auto;
        private bool _noBox;
        private bool _progress;
        private bool _unAux;
        private bool _canSend = true;

        /// <summary>
        /// True when the arguments ask for an export (-export).
        /// </summary>
        public static bool IsExport(string[] args)
        {
            return args != null && Array.Exists(args, a => string.Equals(a, "-export", StringComparison.OrdinalIgnoreCase));
        }

        public static ExportCommand Parse(string[] args)
        {
            ExportCommand cmd = new ExportCommand();
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i].ToLower())
                {
                    case "-export":
                        cmd._ndaPath = i + 1 < args.Length ? args[++i] : string.Empty;
                        break;
                    case "-layer":
                        cmd._exportType = SystemDA.ExportType.Layer;
                        break;
                    case "-auto":
                        // The out file and the window to report to follow -auto.
                        cmd._auto = true;
                        if (i + 1 < args.Length)
                        {
                            cmd._outPath = args[++i];
                        }
                        long handle;
                        if (i + 1 < args.Length && long.TryParse(args[i + 1], out handle))
                        {
                            cmd._receiveHandle = new IntPtr(handle);
                            i++;
                        }
                        break;
                    case "-nobox":
                        cmd._noBox = true;
                        break;
                    case "-progress":
                        cmd._progress = true;
                        break;
                    case "-unaux":
                        cmd._unAux = true;
                        break;
                }
            }
            return cmd;
        }

        /// <summary>
        /// Runs the export the arguments give; 0 when the out file is written, else 1.
        /// </summary>
        public static int Run(string[] args)
        {
            return Parse(args).Run();
        }

        public int Run()
        {
            LogFile.LogHit(string.Format("export {0} -> {1} (aux {2})", _ndaPath, _outPath, !_unAux));
            NdaFile file = null;
            bool ok = false;
            try
            {
                file = ChildFrame.OpenNda(_ndaPath);
                if (file != null && !string.IsNullOrWhiteSpace(_outPath))
                {
                    SysConfigParam config = MainFrame.LoadConfig();
                    NdaReport report = new NdaReport(file, config, "BTSDAExport " + Application.ProductVersion);
                    config.SysDA.ExportAux = !_unAux;
                    if (_progress)
                    {
                        report.Progress += p => Send(MsgProgress, p);
                    }
                    report.Save(_exportType, _outPath);
                    ok = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("export " + _ndaPath + " " + ex.ToString());
            }
            finally
            {
                if (file != null)
                {
                    file.Dispose();
                }
            }
            Send(ok ? MsgDone : MsgFailed, ok ? 100 : ProgressFailed);
            if (!_auto && !_noBox)
            {
                MessageBox.Show(ok ? _outPath : "export " + _ndaPath + " failed");
            }
            LogFile.GetInstance().Flush();
            return ok ? 0 : 1;
        }

        /// <summary>
        /// Posts the progress to the receive window. Under Mono there is no User32 and window
        /// messages do not cross processes: the first failure is logged and the rest are skipped.
        /// </summary>
        private void Send(int msgType, int progress)
        {
            if (_receiveHandle == IntPtr.Zero || !_canSend)
            {
                return;
            }
            try
            {
                PostMessage(_receiveHandle, WM_EXPORT_PROGRESS, new IntPtr(msgType), new IntPtr(progress));
            }
            catch (Exception ex)
            {
                _canSend = false;
                LogFile.LogErr("export progress not sent to the receive window: " + ex.Message);
            }
        }
    }
}
