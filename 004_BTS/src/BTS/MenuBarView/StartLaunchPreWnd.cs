/*
 * Shows a LaunchPreWnd form on a background thread running its own message loop. Show starts that
 * thread once; Close waits for the form's handle or the thread's end, closes the form on its own
 * thread and clears both fields so Show can run again. progressValues forwards to the form,
 * reading 0 when there is none.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Common;
using BTS.MenuBarView;

namespace BTS.MenuBarView
{
    public class StartLaunchPreWnd
    {
        static LaunchPreWnd launchPreWnd;
        static Thread StartLaunchPreWndThread;
        /// <summary>
        /// Application.Run blocks this thread until the form closes.
        /// </summary>
        static void ShowThread()
        {
            launchPreWnd = new LaunchPreWnd();
            Application.Run(launchPreWnd);
        }

        /// <summary>
        /// 开始
        /// </summary>
        public static void Show()
        {
            if (StartLaunchPreWndThread != null)
            {
                return;
            }
            StartLaunchPreWndThread = new Thread(ShowThread);
            // Background, so the window cannot keep the process alive.
            StartLaunchPreWndThread.IsBackground = true;
            StartLaunchPreWndThread.Start();
        }
        /// <summary>
        /// 关闭
        /// </summary>
        public static void Close()
        {
            Thread splashThread = StartLaunchPreWndThread;
            if (splashThread == null)
            {
                return;
            }
            // Invoke needs a created handle, so this waits out a Close called right after Show.
            SpinWait.SpinUntil(() => !splashThread.IsAlive || (launchPreWnd != null && launchPreWnd.IsHandleCreated));
            if (launchPreWnd == null)
            {
                StartLaunchPreWndThread = null;
                return;
            }
            try
            {
                if ((!launchPreWnd.IsDisposed) && (launchPreWnd.IsHandleCreated))
                {
                    // The form must be closed on the thread that created it.
                    launchPreWnd.Invoke(new System.Action(() => {
                        launchPreWnd.Close();
                    }));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("关闭启动界面时异常:" + ex.ToString());
            }

            StartLaunchPreWndThread = null;
            launchPreWnd = null;
        }

        /// <summary>
        /// 启动进度
        /// </summary>
        public static int progressValues
        {
            get
            {
                // Local copy so a concurrent Close cannot null the field between check and read.
                LaunchPreWnd wnd = launchPreWnd;
                if (wnd == null)
                {
                    return 0;
                }
                return wnd.progressValues;
            }
            set
            {
                if (launchPreWnd == null)
                {
                    return;
                }
                if (launchPreWnd.progressValues != value)
                {
                    launchPreWnd.progressValues = value;
                }
            }
        }
    }
}
