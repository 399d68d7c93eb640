/*
 * Handles application startup with a single-instance check. OnStartup sets up logging, then asks
 * RuningInstance for another process with the same fixed name. If one exists, the command-line
 * arguments are packed into a WM_COPYDATA message to that process's main window, and this copy
 * shuts down. Otherwise AppRun attaches the unhandled-exception handlers, sets the static database
 * settings, loads system and curve configuration into RuntimeData, and applies language and skin
 * from that configuration before it creates and shows the main window.
 */
using BTSBusinessControls.ViewModels;
using Common;
using Common.Resource;
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using WpfBTSDALib.View;
using WpfCommon;
using WpfControl.Utils;

namespace WpfBTSDA
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public partial class App : Application
    {
        #region 程序的执行和关闭

        protected override void OnStartup(StartupEventArgs e)
        {
            // Logging is set up before the instance check so both branches can write to the log.
            LogFile.GetInstance().InitLog("BTSDA8.1", true);
            LogFile.LogHit(string.Format("启动BTS DA 8.1 {0}(R3)", AutoVersion.BUILD_DATA));
            Process p = RuningInstance();
            if (p == null)
            {
                AppRun(e);
            }
            else
            {
                LogFile.LogHit("DA已启动，将现有DA置顶");
                WndDefine.COPYDATASTRUCT_NDA m_DataRecive;
                m_DataRecive.dwData = (IntPtr)9000;
                string strRecive = string.Empty;
                // Arguments are joined with a "####" separator, so "a" and "b" become
                // "a####b####". An empty argument list gives an empty string.
                foreach (string str in e.Args)
                {
                    strRecive += str + "####";
                }
                // TrimEnd drops the trailing separator, giving "a####b". It also strips any '#'
                // that ends the last argument itself.
                m_DataRecive.lpData = strRecive.TrimEnd('#');
                // The size is taken from the untrimmed string. For "a####b####", 10 bytes under a
                // single-byte default encoding, it gives 10 * 2 + 1 = 21.
                m_DataRecive.cbData = Encoding.Default.GetBytes(strRecive).Length * 2 + 1;
                // SendMessage is synchronous, so this instance waits until the other window has
                // handled the message before it shuts down.
                WndDefine.SendMessage(p.MainWindowHandle, WndDefine.WM_COPYDATA, 0, ref m_DataRecive);//发送消息激活已打开的DA

                Shutdown();//关闭自己
            }
        }

        private void AppRun(StartupEventArgs e)
        {
            try
            {
                // base.OnStartup runs only in this branch, so the Startup event is raised only for
                // the instance that keeps running.
                base.OnStartup(e);
                RuntimeData.StartType = WinStartType.Run;

                System.Windows.Forms.Application.EnableVisualStyles();

                // Each handler is removed before it is added, so it stays attached only once even
                // if this runs again.
                DispatcherUnhandledException -= new DispatcherUnhandledExceptionEventHandler(App_DispatcherUnhandledException);
                DispatcherUnhandledException += new DispatcherUnhandledExceptionEventHandler(App_DispatcherUnhandledException);
                AppDomain.CurrentDomain.UnhandledException -= CurrentDomain_UnhandledException;
                AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
                TaskScheduler.UnobservedTaskException -= TaskScheduler_UnobservedTaskException;
                TaskScheduler.UnobservedTaskException += TaskScheduler_UnobservedTaskException;


                RuntimeData.DAVersion = string.Format("{0} ({1}) (R3)", Assembly.GetExecutingAssembly().GetName().Version.ToString(), AutoVersion.BUILD_DATA);
                InitMySql();//初始化数据库

                //加载系统配置
                RuntimeData.SysConfig = SysconfigInit.LoadConfig();
                //加载
                RuntimeData.CompareCurveList = CurveListConfig.GetCurveCompareParamFromIni();
                RuntimeData.DACurveList = CurveListConfig.GetCurveDAParamFromIni();

                // Language and skin read RuntimeData.SysConfig, so they must follow LoadConfig.
                // They also run before the main window is created, so the window starts with them
                // in place.
                InitLanguage(RuntimeData.SysConfig.Language);
                InitSkin(RuntimeData.SysConfig.AppSkinType);
                // The main window gets the same arguments that a second instance would forward.
                RuntimeData.MainWin = new WinBTSDA(e.Args);
                RuntimeData.MainWin.Show();

            }
            catch (Exception ex)
            {
                // Any startup failure is logged, and the application shuts down.
                LogFile.LogErr(ex.ToString());
                Shutdown();
            }
        }

        /// <summary>
        /// 检查实例是否运行
        /// </summary>
        public static Process RuningInstance()
        {
            Process currentProcess = Process.GetCurrentProcess(); //当前进程
            // The result can include the current process, which is why the loop below compares
            // Ids.
            Process[] processes = Process.GetProcessesByName("BTSDA"); //已有实例

            foreach (Process process in processes)
            {
                if (process.Id != currentProcess.Id)
                {
                    // Returns the first other match in the order the OS lists them, or null if
                    // there is none.
                    return process;
                }
            }
            return null;
        }

        protected override void OnExit(ExitEventArgs e)
        {
            base.OnExit(e);
        }
        #endregion

        #region 异常处理

        private void TaskScheduler_UnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
        {
            Console.WriteLine("UnobservedTaskException:" + e.Exception.Message);
            LogFile.LogErr(e.Exception.ToString());
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception ex = e.ExceptionObject as Exception;
            Console.WriteLine("UnhandledException:" + ex.Message);
            LogFile.LogErr(ex.ToString());
        }

        private void App_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            // 处理异常，避免程序崩溃
            e.Handled = true;
            MessageBoxEx.ShowError(e.Exception.Message, Resource.error, Application.Current.MainWindow);
            Console.WriteLine("DispatcherUnhandledException:" + e.Exception.Message);
            LogFile.LogErr(e.Exception.ToString());
        }
        #endregion

        #region Mysql数据库
        private void InitMySql()
        {
            MySqlHelper.DbName = "bts63";
            MySqlHelper.UserName = "BtsClient";
            MySqlHelper.Pwd = "<DB_PASSWORD>";
        }

        #endregion

        #region 初始化

        private void InitLanguage(SysConfigParam.Language_Tpye type)
        {
            // Passes the raw enum to BaseConfigModel, then maps it to a culture name. Values that
            // are not listed fall back to zh-CN.
            BaseConfigModel.SetLang(type);
            string lang = "zh-CN";
            switch (type)
            {
                case SysConfigParam.Language_Tpye.Chinese:
                    lang = "zh-CN";
                    break;

                case SysConfigParam.Language_Tpye.Chinese_Trad:
                    lang = "zh-TW";
                    break;

                case SysConfigParam.Language_Tpye.English:
                    lang = "en";
                    break;

                case SysConfigParam.Language_Tpye.Korean:
                    lang = "ko";
                    break;

                case SysConfigParam.Language_Tpye.Japanese:
                    lang = "ja";
                    break;

                case SysConfigParam.Language_Tpye.Russian:
                    lang = "ru";
                    break;
                default:
                    lang = "zh-CN";
                    break;
            }

            // Sets the UI culture, the formatting culture and Resource.Culture together, so
            // resource strings and number and date formatting follow the same language.
            System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo(lang);
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo(lang);
            Resource.Culture = System.Globalization.CultureInfo.GetCultureInfo(lang);

        }

        private void InitSkin(AppSkinType type)
        {
            ResourceDictionary resource = null;
            // White and blue each have their own dictionary. Any other skin value gets the black
            // one.
            if (type == AppSkinType.WhiteSkin)
            {
                resource = new ResourceDictionary() { Source = new Uri("pack://application:,,,/WpfControl;component/Resources/Color.white.xaml", UriKind.RelativeOrAbsolute) };
            }
            else if (type == AppSkinType.BlueSkin)
            {
                resource = new ResourceDictionary() { Source = new Uri("pack://application:,,,/WpfControl;component/Resources/Color.xaml", UriKind.RelativeOrAbsolute) };
            }
            else
            {
                resource = new ResourceDictionary() { Source = new Uri("pack://application:,,,/WpfControl;component/Resources/Color.black.xaml", UriKind.RelativeOrAbsolute) };
            }
            // Replaces, in place, the first merged dictionary whose Source contains
            // "/Resources/Color.". Keeping its position preserves override order with the other
            // dictionaries. If none matches, the new dictionary is never added.
            for(int i = 0;i < Application.Current.Resources.MergedDictionaries.Count; i++)
            {
                if (Application.Current.Resources.MergedDictionaries[i].Source!=null&&Application.Current.Resources.MergedDictionaries[i].Source.ToString().Contains("/Resources/Color."))
                {
                    Application.Current.Resources.MergedDictionaries[i] = resource;
                    break;
                }
            }


        }
        #endregion

    }
}
