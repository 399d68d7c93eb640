/*
 * Starts the step-editing window. It sets up logging and visual styles, loads configuration from a
 * config file or from defaults, and applies any LANGUAGE=n command-line override. It adds default
 * cutoff voltages only while a Version.ini flag reads 0. After the window closes, it sets that
 * flag to 1, so later runs skip the defaults. Any exception is logged and the log is flushed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Common;
using Common.Resource;

namespace BuildTest
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                LogFile.GetInstance().InitLog("BuildTest", true);

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                //设置程序ICON
                ProgramImage.Icon = Resource.BuildTest1;
                ProgramImage.Image = Resource.BuildTest16;

                int nIndex = 0;

                LogFile.LogHit(@"启动");

                SysConfigParam Config = LoadConfig();

                foreach (var argument in args)
                {
                    LogFile.LogHit(string.Format(@"{0} {1}", ++nIndex, argument));

                    // For example, "language=2" splits into two parts and matches because the key
                    // is upper-cased first; "a=b=c" gives three parts and is ignored.
                    string[] parts = argument.Split('=');

                    if ((parts.Count() == 2) && (parts[0].ToUpper() == "LANGUAGE"))
                    {
                        int Ret = 0;

                        // An unparsable value leaves Ret at 0, so the language falls back to enum
                        // value 0.
                        int.TryParse(parts[1], out Ret);

                        Config.Language = (SysConfigParam.Language_Tpye)Ret;
                    }
                }
                string strVersionFile_APP = BTS.ConfigDir() + @"\Version.ini";

                if (IniFile.ReadInt(strVersionFile_APP, @"BTSClient", @"EnableCutoffVoltBuildTest", @"0") == 0)
                {
                  Config.AddDefaultCutoffVolt();
                }

                // Run blocks until the form closes, so the flag below is written only after a
                // normal exit.
                Application.Run(new Steps.StepEdit(Config));

                IniFile.Write(strVersionFile_APP, @"BTSClient", @"EnableCutoffVoltBuildTest", "1");   
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());

                LogFile.GetInstance().Flush();
            }
        }
        static SysConfigParam LoadConfig()
        {
            SysConfigParam Config = null;

            try
            {
                string strConfigDir = BTS.ConfigDir() + @"\BuildTestConfig.iconf";

                if (System.IO.File.Exists(strConfigDir))
                {
                    LogFile.LogHit(@"LoadConfigByIni BuildTestConfig");

                    // Config is still null here, so LoadConfigByIni receives null as its first
                    // argument.
                    Config = SysConfigParam.LoadConfigByIni(Config, strConfigDir);
                }
                else
                {
                    if (null == Config)
                    {
                        Config = new SysConfigParam();
                    }

                    Config.Init();

                    // The language comes from the local Language.ini only when no config file
                    // exists, defaulting to 0.
                    Config.Language = (SysConfigParam.Language_Tpye)IniFile.ReadLocalInt(@"Language.ini", @"language", @"language", @"0");
                }

                return Config;
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());

                // On failure, a new instance is returned without calling Init.
                return new SysConfigParam();
            }
        }
    }
}
