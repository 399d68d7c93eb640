/*
 * Holds chemistry, export and cycle settings and saves them to and loads them from an ini-style
 * file. Properties marked IniConventionalAttributes go through IniAttribute's generic handling;
 * DicRssDodTmp is marked IniSpecialAttributes and goes through SaveSpecial and LoadSpecial. Load
 * reads Rss.iconf from the current user's config folder, falls back to the shared
 * SysConfigParam.iconf, then makes sure both collections are not null. Errors are logged, and
 * shown in a message box only in client debug mode.
 */
using Common;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;

namespace BTS
{
    [Serializable]
    public class RssConfig
    {
        /// <summary>
        /// Section name used for both files, which lets Load read the older SysConfigParam.iconf
        /// with the same code.
        /// </summary>
        const string AutoConfigApp = "SysConfigParam";

        string _RssChemIDPath = string.Empty;
        [IniConventionalAttributes]
        public string RssChemIDPath
        {
            get { return _RssChemIDPath; }
            set { _RssChemIDPath = value; }
        }
        string _RssChemTemp = string.Empty;
        [IniConventionalAttributes]
        public string RssChemTemp
        {
            get { return _RssChemTemp; }
            set { _RssChemTemp = value; }
        }

        Dictionary<string, List<double>> _dicRssDodTmp = new Dictionary<string, List<double>>();
        /// <summary>
        /// IC体系下的DOD-温度组合
        /// </summary>
        [IniSpecialAttributes]
        public Dictionary<string, List<double>> DicRssDodTmp
        {
            get { return _dicRssDodTmp; }
            set { _dicRssDodTmp = value; }
        }

        string _RssExportDir = string.Empty;
        /// <summary>
        /// 内阻数据导出路径
        /// </summary>
        [IniConventionalAttributes]
        public string RssExportDir
        {
            get { return _RssExportDir; }
            set { _RssExportDir = value; }
        }

        List<uint> _listRssCycle = new List<uint>();
        /// <summary>
        /// 寿命计算时需要提取的循环
        /// </summary>
        [IniConventionalAttributes]
        public List<uint> ListRssCycle
        {
            get { return _listRssCycle; }
            set { _listRssCycle = value; }
        }

        #region//IC使用的配置与交互

        /// <summary>
        /// Guarantees both collections are non-null after Load, whatever the loaders assigned or
        /// when neither file exists.
        /// </summary>
        void Iint()
        {
            if (_dicRssDodTmp == null)
            {
                _dicRssDodTmp = new Dictionary<string, List<double>>();
            }
            if (_listRssCycle == null)
            {
                _listRssCycle = new List<uint>();
            }
        }

        public void Save()
        {
            try
            {
                string AppPath = Path.Combine(Common.BTS.CurrUserConfigDir(), "Rss.iconf");
                // The shared ComSaveIni content is cleared before SaveIniConfig fills it for
                // AppPath and SaveIni writes it.
                ComSaveIni.dicPathAndContent?.Clear();
                IniAttribute.SaveIniConfig<RssConfig>(this, AppPath, AutoConfigApp, SaveSpecial);
                ComSaveIni.SaveIni(AppPath);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                if (TestSimuIni.IsBTSClientDebug())
                {
                    MessageBox.Show(ex.ToString());
                }
            }
        }

        public void Load()
        {
            try
            {
                string AppPath = Path.Combine(Common.BTS.CurrUserConfigDir(), "Rss.iconf");
                if (File.Exists(AppPath))
                {
                    IniAttribute.LoadAllConfigParams(AppPath);
                    IniAttribute.LoadIniConfig<RssConfig>(this, AppPath, AutoConfigApp, LoadSpecial);
                }
                else
                {
                    // Used only when the per-user file is missing; the next Save writes the
                    // per-user file, so later loads use it.
                    string AppPathOld = Path.Combine(Common.BTS.ConfigDir(), "SysConfigParam.iconf");
                    if (File.Exists(AppPathOld))
                    {
                        IniAttribute.LoadAllConfigParams(AppPathOld);
                        IniAttribute.LoadIniConfig<RssConfig>(this, AppPathOld, AutoConfigApp, LoadSpecial);
                    }
                }
                Iint();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                if (TestSimuIni.IsBTSClientDebug())
                {
                    MessageBox.Show(ex.ToString());
                }
            }
        }

        internal void SaveSpecial(RssConfig sysConfig, PropertyInfo pinfo, object obj, string AppPath)
        {
            // Only DicRssDodTmp has a special handler; any other special property is logged, and
            // throws only in client debug mode.
            if (pinfo.Name == IniAttribute.GetPropName<RssConfig>(a => a.DicRssDodTmp))
            {
                if (sysConfig.DicRssDodTmp == null)
                {
                    sysConfig.DicRssDodTmp = new Dictionary<string, List<double>>();
                }
                // The section named after the property is cleared first so removed keys disappear.
                // Each entry becomes one key with a JSON list, e.g. key "A" with {0.5, 25} is
                // written as "[0.5,25.0]".
                ComSaveIni.Clear(AppPath, pinfo.Name);
                foreach (var item in sysConfig.DicRssDodTmp)
                {
                    ComSaveIni.WriteIniToDic(AppPath, pinfo.Name, item.Key, JsonConvert.SerializeObject(item.Value));
                }
            }
            else
            {
                string sLog = $"系统配置保存ini特殊处理,名称:{pinfo.Name}未处理异常";
                LogFile.LogErr(sLog);
                if (TestSimuIni.IsBTSClientDebug())
                {
                    throw new Exception(sLog);
                }
            }
        }

        internal void LoadSpecial(RssConfig sysConfig, PropertyInfo pinfo, string str, string AppPath)
        {
            if (pinfo.Name == IniAttribute.GetPropName<RssConfig>(a => a.DicRssDodTmp))
            {
                if (sysConfig.DicRssDodTmp == null)
                {
                    sysConfig.DicRssDodTmp = new Dictionary<string, List<double>>();
                }
                // Reads back one entry per key in the property's section. Blank values are skipped
                // and an existing key is overwritten, e.g. "[0.5,25]" becomes the list {0.5, 25}.
                string[] strKeys = IniAttribute.ReadAllKeys(pinfo.Name);
                foreach (var key in strKeys)
                {
                    string sValue = IniAttribute.Read(pinfo.Name, key, "");
                    if (!string.IsNullOrWhiteSpace(sValue))
                    {
                        if (sysConfig.DicRssDodTmp.ContainsKey(key))
                        {
                            sysConfig.DicRssDodTmp[key] = JsonConvert.DeserializeObject<List<double>>(sValue);
                        }
                        else
                        {
                            sysConfig.DicRssDodTmp.Add(key,JsonConvert.DeserializeObject<List<double>>(sValue));
                        }
                    }
                }
            }
            else
            {
                // As in SaveSpecial, an unexpected special property is logged, and throws only in
                // debug mode.
                string sLog = $"系统配置加载ini特殊处理,名称:{pinfo.Name}未处理异常";
                LogFile.LogErr(sLog);
                if (TestSimuIni.IsBTSClientDebug())
                {
                    throw new Exception(sLog);
                }
            }
        }

        #endregion
    }
}
