/*
 * Holds the DCIR report settings and moves them to and from an INI-style config file. Load reads
 * the per-user DCIRReport.iconf, or the shared SysConfigParam.iconf when that file is absent, and
 * passes LoadSpecial as the handler for the complex properties. It then calls Init so that every
 * object and list is non-null and the export mode list is not left empty. Save writes to the
 * per-user file, passing SaveSpecial as the handler. The two handlers mirror each other and
 * dispatch on the property name. Failures in both are logged and swallowed, and a message box is
 * shown only when the client debug switch is on.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace BTS.CurrentView
{
    /// <summary>
    /// DCIR报告配置
    /// </summary>
    public class DCIRReportConfig
    {
        /// <summary>
        /// Section name used for both the per-user file and the shared fallback file, so either
        /// file can fill this object.
        /// </summary>
        private const string AutoConfigApp = "SysConfigParam";

        private Common.SysSet.DcrCndParam _dcrI1 = new Common.SysSet.DcrCndParam();
        /// <summary>
        /// 内阻测试电流1对应的工步容量判定条件
        /// </summary>
        [Common.IniSpecialAttributes()]
        internal Common.SysSet.DcrCndParam DcrI1
        {
            get { return _dcrI1; }
            set { _dcrI1 = value; }
        }

        private Common.SysSet.DcrCndParam _dcrI2 = new Common.SysSet.DcrCndParam();
        /// <summary>
        /// 内阻测试电流2对应的工步容量判定条件
        /// </summary>
        [Common.IniSpecialAttributes()]
        internal Common.SysSet.DcrCndParam DcrI2
        {
            get { return _dcrI2; }
            set { _dcrI2 = value; }
        }

        private Common.SysSet.DcrCndParam _dcrV1 = new Common.SysSet.DcrCndParam();
        /// <summary>
        /// 内阻测试电流1对应的工步容量判定条件
        /// </summary>
        [Common.IniSpecialAttributes()]
        public Common.SysSet.DcrCndParam DcrV1
        {
            get { return _dcrV1; }
            set { _dcrV1 = value; }
        }
        private Common.SysSet.DcrCndParam _dcrV2 = new Common.SysSet.DcrCndParam();
        /// <summary>
        /// 内阻测试电流2对应的工步容量判定条件
        /// </summary>
        [Common.IniSpecialAttributes()]
        public Common.SysSet.DcrCndParam DcrV2
        {
            get { return _dcrV2; }
            set { _dcrV2 = value; }
        }
        /// <summary>
        /// Starts empty, and neither Load nor Init gives it another default.
        /// </summary>
        private string _dcrReportDir = string.Empty;
        /// <summary>
        /// DCIR报告输出目录
        /// </summary>
        [Common.IniConventionalAttributes()]
        public string DcrReportDir
        {
            get { return _dcrReportDir; }
            set { _dcrReportDir = value; }
        }
        private List<Common.DCIRGradeParam> _listDcirGradeParam = new List<Common.DCIRGradeParam>();
        /// <summary>
        /// DCIR分档参数
        /// </summary>
        [Common.IniSpecialAttributes()]
        public List<Common.DCIRGradeParam> ListDcirGradeParam
        {
            get { return _listDcirGradeParam; }
            set { _listDcirGradeParam = value; }
        }
        private List<Common.DcirReportParam.type> _listDcirExportMode = new List<Common.DcirReportParam.type>();
        /// <summary>
        /// DCIR分档导出模式：包含以下选项，但是可以单选或多选
        /// separate //分档合并
        /// Tange //按量程导出
        /// </summary>
        [Common.IniConventionalAttributes()]
        public List<Common.DcirReportParam.type> ListDcirExportMode
        {
            get { return _listDcirExportMode; }
            set { _listDcirExportMode = value; }
        }
        /// <summary>
        /// Runs after loading to replace any property that reading left null. It also fills an
        /// empty export-mode list with Common.DcirReportParam.DefalutType, so a file with no export
        /// modes still yields that default set.
        /// </summary>
        private void Init()
        {
            if (_dcrI1 == null)
            {
                _dcrI1 = new Common.SysSet.DcrCndParam();
            }
            if (_dcrI2 == null)
            {
                _dcrI2 = new Common.SysSet.DcrCndParam();
            }
            if (_dcrV1 == null)
            {
                _dcrV1 = new Common.SysSet.DcrCndParam();
            }
            if (_dcrV2 == null)
            {
                _dcrV2 = new Common.SysSet.DcrCndParam();
            }
            if (_listDcirGradeParam == null)
            {
                _listDcirGradeParam = new List<Common.DCIRGradeParam>();
            }

            if (_listDcirExportMode == null)
            {
                _listDcirExportMode = new List<Common.DcirReportParam.type>();
            }
            if (_listDcirExportMode.Count == 0)
            {
                _listDcirExportMode.AddRange(Common.DcirReportParam.DefalutType);
            }
        }

        /// <summary>
        /// 保存内阻报告参数
        /// </summary>
        public void Save()
        {
            try
            {
                // Saving always targets the per-user directory; the shared SysConfigParam.iconf is
                // only ever read, as a fallback.
                var configFilePath = Path.Combine(Common.BTS.CurrUserConfigDir(), "DCIRReport.iconf");
                // The shared ComSaveIni dictionary is emptied, filled by SaveIniConfig, then
                // written by SaveIni, so these three calls must keep this order.
                Common.ComSaveIni.dicPathAndContent?.Clear();
                Common.IniAttribute.SaveIniConfig(this, configFilePath, AutoConfigApp, SaveSpecial);
                Common.ComSaveIni.SaveIni(configFilePath, null);
            }
            catch (Exception ex)
            {
                // Exceptions do not reach the caller, so a failed save leaves no sign except the
                // log entry and, in debug mode, the message box.
                Common.LogFile.LogErr(ex.ToString());
                if (Common.TestSimuIni.IsBTSClientDebug())
                {
                    System.Windows.Forms.MessageBox.Show(ex.ToString());
                }
            }
        }
        /// <summary>
        /// 载入内阻报告参数
        /// </summary>
        public void Load()
        {
            try
            {
                var configFilePath = Path.Combine(Common.BTS.CurrUserConfigDir(), "DCIRReport.iconf");
                if (File.Exists(configFilePath))
                {
                    // LoadAllConfigParams runs before LoadIniConfig; the grade-list branch of
                    // LoadSpecial reads through IniAttribute.ReadAllKeys and Read without passing
                    // a path.
                    Common.IniAttribute.LoadAllConfigParams(configFilePath);
                    Common.IniAttribute.LoadIniConfig(this, configFilePath, AutoConfigApp, LoadSpecial);
                }
                else
                {
                    configFilePath = Path.Combine(Common.BTS.ConfigDir(), "SysConfigParam.iconf");
                    if (File.Exists(configFilePath))
                    {
                        Common.IniAttribute.LoadAllConfigParams(configFilePath);
                        Common.IniAttribute.LoadIniConfig(this, configFilePath, AutoConfigApp, LoadSpecial);
                    }
                }
                // Init runs whether or not either file exists, so a first run still gets non-null
                // members and the default export modes. An exception before this line skips Init.
                Init();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                if (Common.TestSimuIni.IsBTSClientDebug())
                {
                    System.Windows.Forms.MessageBox.Show(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Handles each property whose value cannot be written as one plain entry. The GetPropName
        /// lambdas keep the comparisons tied to the real property names if they are renamed. Each
        /// DcrCndParam is saved as its own section named after the property.
        /// </summary>
        internal void SaveSpecial(DCIRReportConfig sysConfig, System.Reflection.PropertyInfo pinfo, object obj, string AppPath)
        {
            if (pinfo.Name == Common.IniAttribute.GetPropName<DCIRReportConfig>(a => a.DcrI1))
            {
                Common.IniAttribute.SaveIniConfig<Common.SysSet.DcrCndParam>(sysConfig.DcrI1, AppPath, pinfo.Name);
            }
            else if (pinfo.Name == Common.IniAttribute.GetPropName<DCIRReportConfig>(a => a.DcrI2))
            {
                Common.IniAttribute.SaveIniConfig<Common.SysSet.DcrCndParam>(sysConfig.DcrI2, AppPath, pinfo.Name);
            }
            else if (pinfo.Name == Common.IniAttribute.GetPropName<DCIRReportConfig>(a => a.DcrV1))
            {
                Common.IniAttribute.SaveIniConfig<Common.SysSet.DcrCndParam>(sysConfig.DcrV1, AppPath, pinfo.Name);
            }
            else if (pinfo.Name == Common.IniAttribute.GetPropName<DCIRReportConfig>(a => a.DcrV2))
            {
                Common.IniAttribute.SaveIniConfig<Common.SysSet.DcrCndParam>(sysConfig.DcrV2, AppPath, pinfo.Name);
            }

            else if (pinfo.Name == Common.IniAttribute.GetPropName<DCIRReportConfig>(a => a.ListDcirGradeParam))
            {
                // A null list is replaced with an empty one, so the section is still cleared and
                // written with no keys.
                if (sysConfig.ListDcirGradeParam == null)
                {
                    sysConfig.ListDcirGradeParam = new List<Common.DCIRGradeParam>();
                }
                // Clearing the section first keeps keys from a longer, earlier list out of the
                // file. For example, shrinking the list from 3 rows to 2 would otherwise leave key
                // "2" behind.
                Common.ComSaveIni.Clear(AppPath, pinfo.Name);
                for (int i = 0; i < sysConfig.ListDcirGradeParam.Count; i++)
                {
                    // Each row is stored as JSON under its list index. With two grades the keys
                    // are "0" and "1".
                    Common.ComSaveIni.WriteIniToDic(AppPath, pinfo.Name, i.ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(sysConfig.ListDcirGradeParam[i]));
                }
            }
            else
            {
                // A property that reaches this branch is not saved. It is only logged, and it
                // throws only in debug mode.
                var msg = string.Format("系统配置保存ini特殊处理,名称:{0}未处理异常", pinfo.Name);
                Common.LogFile.LogErr(msg);
                if (Common.TestSimuIni.IsBTSClientDebug())
                {
                    throw new Exception(msg);
                }
            }
        }

        /// <summary>
        /// Mirror of SaveSpecial. Each DcrCndParam section is loaded into the current instance and
        /// the result is assigned back.
        /// </summary>
        internal void LoadSpecial(DCIRReportConfig sysConfig, System.Reflection.PropertyInfo pinfo, string str, string AppPath)
        {
            if (pinfo.Name == Common.IniAttribute.GetPropName<DCIRReportConfig>(a => a.DcrI1))
            {
                sysConfig.DcrI1 = Common.IniAttribute.LoadIniConfig<Common.SysSet.DcrCndParam>(sysConfig.DcrI1, AppPath, pinfo.Name);
            }
            else if (pinfo.Name == Common.IniAttribute.GetPropName<DCIRReportConfig>(a => a.DcrI2))
            {
                sysConfig.DcrI2 = Common.IniAttribute.LoadIniConfig<Common.SysSet.DcrCndParam>(sysConfig.DcrI2, AppPath, pinfo.Name);
            }
            else if (pinfo.Name == Common.IniAttribute.GetPropName<DCIRReportConfig>(a => a.DcrV1))
            {
                sysConfig.DcrV1 = Common.IniAttribute.LoadIniConfig<Common.SysSet.DcrCndParam>(sysConfig.DcrV1, AppPath, pinfo.Name);
            }
            else if (pinfo.Name == Common.IniAttribute.GetPropName<DCIRReportConfig>(a => a.DcrV2))
            {
                sysConfig.DcrV2 = Common.IniAttribute.LoadIniConfig<Common.SysSet.DcrCndParam>(sysConfig.DcrV2, AppPath, pinfo.Name);
            }

            else if (pinfo.Name == Common.IniAttribute.GetPropName<DCIRReportConfig>(a => a.ListDcirGradeParam))
            {
                // Rows already in the list are cleared first, so a repeated load does not add
                // duplicates.
                if (sysConfig.ListDcirGradeParam == null) sysConfig.ListDcirGradeParam = new List<Common.DCIRGradeParam>();
                else sysConfig.ListDcirGradeParam.Clear();
                // Rows come back in the order ReadAllKeys returns the keys, and the index key
                // names are not parsed.
                foreach (var key in Common.IniAttribute.ReadAllKeys(pinfo.Name))
                {
                    var value = Common.IniAttribute.Read(pinfo.Name, key, "");
                    // Blank values are skipped rather than deserialized, so an empty entry does
                    // not add a row.
                    if (!string.IsNullOrWhiteSpace(value))
                    {
                        sysConfig.ListDcirGradeParam.Add(Newtonsoft.Json.JsonConvert.DeserializeObject<Common.DCIRGradeParam>(value));
                    }
                }
            }
            else
            {
                // As in SaveSpecial, an unmatched property keeps its current value and is only
                // logged, or throws in debug mode.
                var msg = string.Format("系统配置加载ini特殊处理,名称:{0}未处理异常", pinfo.Name);
                Common.LogFile.LogErr(msg);
                if (Common.TestSimuIni.IsBTSClientDebug())
                {
                    throw new Exception(msg);
                }
            }
        }
    }
}
