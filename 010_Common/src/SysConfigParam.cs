using System;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace Common
{
    /// <summary>
    /// The configuration of a client program (system settings, units, language ...), saved as an
    /// .ini file (SysConfigParam.iconf and the like) through IniAttribute: the plain settings
    /// under [SysConfigParam], each nested settings object in a section named after its property.
    /// </summary>
    [Serializable]
    public partial class SysConfigParam
    {
        /// <summary>
        /// The section of the plain settings.
        /// </summary>
        public const string ConfigApp = "SysConfigParam";

        /// <summary>
        /// The languages the programs show (the number is the one Language.ini holds).
        /// </summary>
        public enum Language_Tpye
        {
            None = -1,
            invalid = -1,

            Chinese_Pingti = 0,
            Chinese = 0,
            chinese = 0,
            CHINESE = 0,
            CN = 0,
            CH = 0,
            CHS = 0,
            zh_CN = 0,
            Simplified = 0,
            Chinese_Simplified = 0,
            Simple_Chinese = 0,
            Language_CN = 0,
            SYS_LAN = 0,
            Normal = 0,

            English = 1,
            EN = 1,
            ENGLISH = 1,
            EN_US = 1,
            EN_LAN = 1,
            Language_EN = 1,
            Alternate = 1,

            Chinese_Fanti = 2,
            Traditional = 2,
            TraditionalChinese = 2,
            Traditional_Chinese = 2,
            Chinese_Traditional = 2,
            Chinese_Trad = 2,
            ChineseTran = 2,
            CHT = 2,
            CNTW = 2,
            CHINESE_TW = 2,
            TRADITION_CHINESE = 2,
            TW = 2,
            ChineseTraditional = 2,
            Taiwan = 7,

            Korean = 3,
            Korea = 3,
            KOREAN = 3,
            KOR = 3,

            Japanese = 4,
            Russian = 5,
            Germany = 6,
            简体中文 = 0,
            繁体中文 = 2,
            汉语 = 0,

            // the names the WPF client's update check switches on (as MyLanguage)
            Unknow = -1,
            Zh_CN = 0,
            En = 1,
            Zh_TW = 2,
            Ko = 3,
            Ja = 4,
        }

        private Language_Tpye _language = Language_Tpye.Chinese_Pingti;
        private SystemSet _sysSet = new SystemSet();
        private SystemUnit _sysUnit = new SystemUnit();
        private SystemDA _sysDA = new SystemDA();

        /// <summary>
        /// The language the program shows.
        /// </summary>
        [IniConventionalAttributes]
        public Language_Tpye Language
        {
            get { return _language; }
            set { _language = value; }
        }

        /// <summary>
        /// The system settings.
        /// </summary>
        [IniSpecialAttributes]
        public SystemSet sysSet
        {
            get { return _sysSet; }
            set { _sysSet = value; }
        }

        /// <summary>
        /// The units and decimal places values are shown in.
        /// </summary>
        [IniSpecialAttributes]
        public SystemUnit SysUnit
        {
            get { return _sysUnit; }
            set { _sysUnit = value; }
        }

        /// <summary>
        /// The settings of data analysis and export.
        /// </summary>
        [IniSpecialAttributes]
        public SystemDA SysDA
        {
            get { return _sysDA; }
            set { _sysDA = value; }
        }

        /// <summary>
        /// Gives every setting that is missing its default.
        /// </summary>
        public void Init()
        {
            if (null == _sysSet)
            {
                _sysSet = new SystemSet();
            }
            if (null == _sysUnit)
            {
                _sysUnit = new SystemUnit();
            }
            if (null == _sysDA)
            {
                _sysDA = new SystemDA();
            }
        }

        /// <summary>
        /// Shows the cut-off voltage as a column of the step list when the settings lack it (the
        /// programs call it until Version.ini's EnableCutoffVolt flag says it was done once).
        /// </summary>
        public void AddDefaultCutoffVolt()
        {
            Init();
            if (null == _sysSet.ListSysStepLimit)
            {
                _sysSet.ListSysStepLimit = new System.Collections.Generic.List<SysStepLimit.type>();
            }
            if (!_sysSet.ListSysStepLimit.Contains(SysStepLimit.type.cutoffVolt))
            {
                _sysSet.ListSysStepLimit.Add(SysStepLimit.type.cutoffVolt);
            }
        }

        /// <summary>
        /// The culture of a language (null for None).
        /// </summary>
        public static CultureInfo GetCulture(Language_Tpye language)
        {
            switch (language)
            {
                case Language_Tpye.Chinese_Pingti:
                    return CultureInfo.GetCultureInfo("zh-CN");
                case Language_Tpye.English:
                    return CultureInfo.GetCultureInfo("en");
                case Language_Tpye.Chinese_Fanti:
                    return CultureInfo.GetCultureInfo("zh-TW");
                case Language_Tpye.Korean:
                    return CultureInfo.GetCultureInfo("ko");
                case Language_Tpye.Japanese:
                    return CultureInfo.GetCultureInfo("ja");
                case Language_Tpye.Russian:
                    return CultureInfo.GetCultureInfo("ru");
                case Language_Tpye.Germany:
                    return CultureInfo.GetCultureInfo("de");
                default:
                    return null;
            }
        }

        /// <summary>
        /// Saves the configuration into the .ini file strPath.
        /// </summary>
        public static void SaveSysConfig(SysConfigParam sysConfig, string strPath)
        {
            if (null == sysConfig)
            {
                return;
            }
            try
            {
                ComSaveIni.dicPathAndContent?.Clear();
                IniAttribute.SaveIniConfig<SysConfigParam>(sysConfig, strPath, ConfigApp, sysConfig.SaveSpecial);
                ComSaveIni.SaveIni(strPath);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("SaveConfigByini SysConfigParam Exception:" + ex.ToString());
            }
        }

        /// <summary>
        /// Loads the configuration from the .ini file strPath into sysConfig (a new one when null);
        /// settings the file lacks keep their defaults (Init). On an error the settings read so far
        /// are kept.
        /// </summary>
        public static SysConfigParam LoadConfigByIni(SysConfigParam sysConfig, string strPath)
        {
            if (null == sysConfig)
            {
                sysConfig = new SysConfigParam();
            }
            try
            {
                if (File.Exists(strPath))
                {
                    IniAttribute.LoadAllConfigParams(strPath);
                    sysConfig = IniAttribute.LoadIniConfig<SysConfigParam>(sysConfig, strPath, ConfigApp, sysConfig.LoadSpecial);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("LoadConfigByIni SysConfigParam File Exception:" + ex.ToString());
            }
            sysConfig.Init();
            return sysConfig;
        }

        /// <summary>
        /// A nested settings object is saved in a section named after its property.
        /// </summary>
        internal void SaveSpecial(SysConfigParam sysConfig, PropertyInfo pinfo, object obj, string strPath)
        {
            if (null == obj)
            {
                return;
            }
            IniAttribute.SaveIniConfig<object>(obj, strPath, pinfo.Name, null);
        }

        internal void LoadSpecial(SysConfigParam sysConfig, PropertyInfo pinfo, string str, string strPath)
        {
            object current = pinfo.GetValue(sysConfig, null) ?? Activator.CreateInstance(pinfo.PropertyType);
            pinfo.SetValue(sysConfig, IniAttribute.LoadIniConfig<object>(current, strPath, pinfo.Name, null), null);
        }
    }
}
