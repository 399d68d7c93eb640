/*
 * Holds the export settings of a report view and keeps them in an ini-style file for each user.
 * The settings are the data type, the axis columns to export for data, step and cycle rows, the
 * all-layer and vertical flags, and the default output folder. The IniAttribute helpers read and
 * write every property marked [IniConventionalAttributes], with SaveSpecial and LoadSpecial passed
 * as per-property callbacks. Save writes SSReport.iconf in the current user's config folder. Load
 * reads that file, or falls back to the shared SysConfigParam.iconf. When neither file exists, the
 * field defaults stay.
 */
using Common;
using static Common.Nda.Curve;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace BTS.CurrentView.QuavilorReport
{
    [Serializable]
    public class SSReportConfig
    {
        #region #ExportConfig
        private DataType _lgExportDataType = DataType.CycleDetail;
        [IniConventionalAttributes]
        public DataType LgExportDataType
        {
            get { return _lgExportDataType; }
            set { _lgExportDataType = value; }
        }

        private List<AxisType> _listLgExportData = new List<AxisType>();
        [IniConventionalAttributes]
        public List<AxisType> ListLgExportData
        {
            get { return _listLgExportData; }
            set
            {
                _listLgExportData = value;
            }
        }
        private List<AxisType> _listLgExportStep = new List<AxisType>();
        [IniConventionalAttributes]
        public List<AxisType> ListLgExportStep
        {
            get { return _listLgExportStep; }
            set
            {
                _listLgExportStep = value;
            }
        }
        private List<AxisType> _listLgExportCycle = new List<AxisType>();
        [IniConventionalAttributes]
        public List<AxisType> ListLgExportCycle
        {
            get { return _listLgExportCycle; }
            set
            {
                _listLgExportCycle = value;
            }
        }
        private bool _lgExportAllLayer = false;
        [IniConventionalAttributes]
        public bool LgExportAllLayer
        {
            get { return _lgExportAllLayer; }
            set { _lgExportAllLayer = value; }
        }
        private bool _isLgExportVertical = false;
        [IniConventionalAttributes]
        public bool IsLgExportVertical
        {
            get { return _isLgExportVertical; }
            set { _isLgExportVertical = value; }
        }
        /// <summary>
        /// The section name passed to the ini helpers. SSReportWndConfig uses the same name, but
        /// the two classes write to different files.
        /// </summary>
        private const string AutoConfigApp = "SysConfigParam";
        /// <summary>
        /// Defaults to a Report folder under the executable's directory until a loaded value
        /// replaces it.
        /// </summary>
        private string _lgDefaultExportDir = Application.StartupPath + "\\Report";
        [IniConventionalAttributes]
        public string LgDefaultExportDir
        {
            get { return _lgDefaultExportDir; }
            set { _lgDefaultExportDir = value; }
        }
        #endregion

        /// <summary>
        /// 保存参数配置信息
        /// </summary>
        public void Save()
        {
            try
            {
                // Only the file name separates this class's settings from SSReportWndConfig's;
                // both use the same user folder and section name.
                string path = Path.Combine(Common.BTS.CurrUserConfigDir(), "SSReport.iconf");
                // ComSaveIni.dicPathAndContent is static state, also used by SSReportWndConfig. So
                // it is emptied before SaveIniConfig writes this object's properties, and SaveIni
                // then writes them to the path. The ?. skips the clear while the dictionary is
                // null.
                ComSaveIni.dicPathAndContent?.Clear();
                IniAttribute.SaveIniConfig<SSReportConfig>(this, path, AutoConfigApp, SaveSpecial);
                ComSaveIni.SaveIni(path);
            }
            catch (Exception ex)
            {
                // Failures are logged and shown in a message box only in debug mode, so Save never
                // throws, and the file may stay unwritten without the caller knowing.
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
                string path = Path.Combine(Common.BTS.CurrUserConfigDir(), "SSReport.iconf");
                // The per-user file wins. The shared SysConfigParam.iconf from the global config
                // folder is read only when the user has none. In both cases LoadAllConfigParams
                // runs on the file before LoadIniConfig fills this object.
                if (File.Exists(path))
                {
                    IniAttribute.LoadAllConfigParams(path);
                    IniAttribute.LoadIniConfig<SSReportConfig>(this, path, AutoConfigApp, LoadSpecial);
                }
                else {
                    path = Path.Combine(Common.BTS.ConfigDir(), "SysConfigParam.iconf");
                    if (File.Exists(path))
                    {
                        IniAttribute.LoadAllConfigParams(path);
                        IniAttribute.LoadIniConfig<SSReportConfig>(this, path, AutoConfigApp, LoadSpecial);
                    }
                }
            }
            catch (Exception ex)
            {
                // Like Save, Load swallows errors, so a bad file can leave some properties loaded
                // and others still at their defaults.
                LogFile.LogErr(ex.ToString());
                if (TestSimuIni.IsBTSClientDebug())
                {
                    MessageBox.Show(ex.ToString());
                }
            }
        }

        /// <summary>
        /// 保存特殊属性
        /// </summary>
        internal void SaveSpecial(SSReportConfig sysConfig, PropertyInfo pinfo, object obj, string AppPath)
        {

        }

        /// <summary>
        /// 加载特殊属性
        /// </summary>
        internal void LoadSpecial(SSReportConfig sysConfig, PropertyInfo pinfo, string str, string AppPath)
        {

        }

    }
}
