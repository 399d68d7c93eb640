using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Microsoft.Win32;
using Common.Resource;

namespace Common
{
    /// <summary>
    /// Folders and small helpers shared by the BTS programs.
    /// The configuration lives under ConfigRoot (the "Config" folder beside the program): in its
    /// "Public" folder while the configuration applies to all users, else in the folder of the
    /// current user (CurrUserConfigDir).
    /// </summary>
    public static class BTS
    {
        private const string PublicIni = "Public.ini";
        private const float Epsilon = 0.000001f;

        /// <summary>
        /// Set at start-up when the registered start modes hold the CAPI mode.
        /// </summary>
        public static bool IsRegditCAPI { get; set; }

        /// <summary>
        /// The language the resources are shown in (set by RefreshLanguage).
        /// </summary>
        public static SysConfigParam.Language_Tpye Language { get; set; } = SysConfigParam.Language_Tpye.Chinese_Pingti;

        /// <summary>
        /// The folder of the running program.
        /// </summary>
        public static string ExePath()
        {
            return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
        }

        /// <summary>
        /// The root of all configuration folders.
        /// </summary>
        public static string ConfigRoot()
        {
            return CreateDir(Path.Combine(ExePath(), "Config"));
        }

        /// <summary>
        /// The configuration folder in force: the public one, or the current user's.
        /// </summary>
        public static string ConfigDir()
        {
            return IsConfigInPublic() ? CreateDir(Path.Combine(ConfigRoot(), "Public")) : CurrUserConfigDir();
        }

        /// <summary>
        /// The configuration folder of the current user.
        /// </summary>
        public static string CurrUserConfigDir()
        {
            return CreateDir(Path.Combine(ConfigRoot(), Environment.UserName));
        }

        /// <summary>
        /// Whether the configuration applies to all users (stored in Public.ini under ConfigRoot; so
        /// until it is set otherwise).
        /// </summary>
        public static bool IsConfigInPublic()
        {
            return IniFile.ReadInt(Path.Combine(ConfigRoot(), PublicIni), "Config", "ApplyToAllUsers", "1") != 0;
        }

        public static void SetConfigInPublic(bool bPublic)
        {
            IniFile.Write(Path.Combine(ConfigRoot(), PublicIni), "Config", "ApplyToAllUsers", bPublic ? "1" : "0");
        }

        /// <summary>
        /// The user's own folder of the programs (their "Documents" ini files).
        /// </summary>
        internal static string DocumentsDir()
        {
            string docs = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            if (string.IsNullOrEmpty(docs))
            {
                docs = CurrUserConfigDir();
            }
            return CreateDir(Path.Combine(docs, "BTS"));
        }

        /// <summary>
        /// The folder the middle-controller upgrade files are unpacked to.
        /// </summary>
        public static string ZwjUpgradeTempDir()
        {
            return CreateDir(Path.Combine(ExePath(), "ZwjUpgradeTemp"));
        }

        /// <summary>
        /// The folder of the GUID files (created, and hidden, by its callers).
        /// </summary>
        public static string GetGUIDDir()
        {
            return Path.Combine(ConfigDir(), "GUID");
        }

        /// <summary>
        /// The folder of the program a Windows service runs (from its ImagePath in the registry), or
        /// an empty string when the service is not installed.
        /// </summary>
        public static string GetWindowsServiceInstallPath(string serviceName)
        {
            try
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\" + serviceName))
                {
                    string imagePath = null == key ? null : key.GetValue("ImagePath") as string;
                    if (string.IsNullOrWhiteSpace(imagePath))
                    {
                        return string.Empty;
                    }
                    imagePath = Environment.ExpandEnvironmentVariables(imagePath.Trim());
                    if (imagePath.StartsWith("\""))
                    {
                        int close = imagePath.IndexOf('"', 1);
                        imagePath = close > 0 ? imagePath.Substring(1, close - 1) : imagePath.Trim('"');
                    }
                    else
                    {
                        int exe = imagePath.IndexOf(".exe", StringComparison.OrdinalIgnoreCase);
                        if (exe > 0)
                        {
                            imagePath = imagePath.Substring(0, exe + 4);
                        }
                    }
                    return Path.GetDirectoryName(imagePath);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetWindowsServiceInstallPath " + serviceName + " " + ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Packs a folder with the 7-Zip command line (7z.exe beside the program, else 7z on the
        /// path) into strDestFile, or into the folder's name + ".7z" when that is empty. Returns
        /// whether 7-Zip ended without error.
        /// </summary>
        public static bool UseCmdCompressDir(string strDir, string strDestFile)
        {
            string dest = string.IsNullOrEmpty(strDestFile) ? strDir.TrimEnd('\\', '/') + ".7z" : strDestFile;
            return Run7z(string.Format("a -y \"{0}\" \"{1}\"", dest, strDir));
        }

        /// <summary>
        /// Unpacks an archive with the 7-Zip command line into a folder.
        /// </summary>
        public static bool UseCmdUnpack(string strFile, string strDestDir)
        {
            return Run7z(string.Format("x -y \"{0}\" -o\"{1}\"", strFile, strDestDir));
        }

        private static bool Run7z(string strArgs)
        {
            string exe = Path.Combine(ExePath(), "7z.exe");
            if (!File.Exists(exe))
            {
                exe = "7z";
            }
            try
            {
                ProcessStartInfo info = new ProcessStartInfo(exe, strArgs);
                info.UseShellExecute = false;
                info.CreateNoWindow = true;
                using (Process process = Process.Start(info))
                {
                    process.WaitForExit();
                    if (process.ExitCode != 0)
                    {
                        LogFile.LogErr(string.Format("7z {0} ended with {1}", strArgs, process.ExitCode));
                    }
                    return process.ExitCode == 0;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("7z {0} {1}", strArgs, ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Removes from a file name the characters a path may not hold.
        /// </summary>
        public static string ResetPath(string strPath)
        {
            if (string.IsNullOrEmpty(strPath))
            {
                return strPath;
            }
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                strPath = strPath.Replace(c.ToString(), string.Empty);
            }
            foreach (char c in new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' })
            {
                strPath = strPath.Replace(c.ToString(), string.Empty);
            }
            return strPath;
        }

        /// <summary>
        /// Sets the language of the resources and the UI culture of the thread given (of the calling
        /// thread when bCurrentThread is set).
        /// </summary>
        public static void RefreshLanguage(SysConfigParam.Language_Tpye language, Thread thread = null, bool bCurrentThread = false)
        {
            Language = language;
            System.Globalization.CultureInfo culture = SysConfigParam.GetCulture(language);
            if (null == culture)
            {
                return;
            }
            Common.Resource.Resource.Culture = culture;
            Resource1.Culture = culture;
            Resource2.Culture = culture;
            ResourceN.Culture = culture;
            if (null != thread)
            {
                thread.CurrentUICulture = culture;
            }
            if (bCurrentThread)
            {
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }

        public static bool IsZero(double value)
        {
            return Math.Abs(value) < Epsilon;
        }

        public static bool EqualValue(double value1, double value2)
        {
            return IsZero(value1 - value2);
        }

        /// <summary>
        /// The nearest whole number (halves away from zero), held to the range of the type.
        /// </summary>
        public static int ToInt32(double value)
        {
            return (int)Clamp(Math.Round(value, MidpointRounding.AwayFromZero), int.MinValue, int.MaxValue);
        }

        public static uint ToUInt32(double value)
        {
            return (uint)Clamp(Math.Round(value, MidpointRounding.AwayFromZero), uint.MinValue, uint.MaxValue);
        }

        public static ushort ToUInt16(double value)
        {
            return (ushort)Clamp(Math.Round(value, MidpointRounding.AwayFromZero), ushort.MinValue, ushort.MaxValue);
        }

        public static ulong ToUInt64(double value)
        {
            double rounded = Clamp(Math.Round(value, MidpointRounding.AwayFromZero), ulong.MinValue, ulong.MaxValue);
            return rounded >= ulong.MaxValue ? ulong.MaxValue : (ulong)rounded;
        }

        public static float ToFloat(double value)
        {
            return (float)value;
        }

        private static double Clamp(double value, double min, double max)
        {
            if (double.IsNaN(value))
            {
                return 0;
            }
            return value < min ? min : (value > max ? max : value);
        }

        private static string CreateDir(string strDir)
        {
            if (!Directory.Exists(strDir))
            {
                Directory.CreateDirectory(strDir);
            }
            return strDir;
        }
    }
}
