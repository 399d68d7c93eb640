using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using Common.AutoLinePlusConfig.ExportData;

namespace Common.AutoLinePlusConfig
{
    /// <summary>
    /// The settings of a Plus auto line (logistics line): the devices and fixtures, where the
    /// barcode, step and result come from, the PLC, the manual barcode entry form and the custom
    /// exports. It is kept per start mode in the config folder as
    /// &lt;name&gt;AutoLineConfigPlus.iconf, an ini file with one key a setting.
    /// </summary>
    [Serializable]
    public class AutoLineConfigPlus
    {
        private const string AutoLineConfigPlusApp = "AutoLineConfigPlus";

        #region devices and fixtures
        /// <summary>Device type text of the line's cabinets (DevType.TextToType reads it).</summary>
        [IniConventionalAttributes]
        public string DevType { get; set; } = string.Empty;

        /// <summary>One device (ZWJ) drives several fixtures.</summary>
        [IniConventionalAttributes]
        public bool OneZwjSomeFix { get; set; } = false;

        /// <summary>Fixtures on one device when OneZwjSomeFix is set.</summary>
        [IniConventionalAttributes]
        public int FixCountEachDev { get; set; } = 1;

        /// <summary>The channels of a fixture (see GetChlConfig).</summary>
        [IniConventionalAttributes]
        public List<FixtureConfig> ListFixtureConfig { get; set; } = new List<FixtureConfig>();
        #endregion

        #region PLC
        /// <summary>The PLC model of the line.</summary>
        [IniConventionalAttributes]
        public Device.PlcType devPlcType { get; set; } = Device.PlcType.MiniCell;

        /// <summary>Address of a PLC the client reaches itself over TCP.</summary>
        [IniConventionalAttributes]
        public string plcTcpClientIp { get; set; } = "127.0.0.1";

        [IniConventionalAttributes]
        public int plcTcpClientProt { get; set; } = 5000;
        #endregion

        #region manual barcode entry (meb)
        /// <summary>The entry form shows every column (full mode) rather than index and barcode only.</summary>
        [IniConventionalAttributes]
        public bool IsFullMode { get; set; } = false;

        [IniConventionalAttributes]
        public int nEasyModeRows { get; set; } = 8;

        [IniConventionalAttributes]
        public int nEasyModeColWidthIndex { get; set; } = 50;

        [IniConventionalAttributes]
        public int nEasyModeColWidthBar { get; set; } = 200;

        /// <summary>A barcode entered twice is refused.</summary>
        [IniConventionalAttributes]
        public bool meb_IsAntiCode { get; set; } = true;

        /// <summary>Barcodes are entered for a retest.</summary>
        [IniConventionalAttributes]
        public bool meb_IsRetest { get; set; } = false;

        /// <summary>A barcode must be meb_Length characters long.</summary>
        [IniConventionalAttributes]
        public bool meb_IsLength { get; set; } = false;

        [IniConventionalAttributes]
        public int meb_Length { get; set; } = 10;

        [IniConventionalAttributes]
        public int meb_TotalNumberChannels { get; set; } = 8;

        [IniConventionalAttributes]
        public int meb_EntryFormColHeight { get; set; } = 25;

        [IniConventionalAttributes]
        public Font meb_EntryFormColFontSize { get; set; } = SystemFonts.DefaultFont;

        [IniConventionalAttributes]
        public int meb_EnterTableCellHeight { get; set; } = 25;

        [IniConventionalAttributes]
        public Font meb_EnterTableCellFontSize { get; set; } = SystemFonts.DefaultFont;

        /// <summary>Cell colours of a wrong, a right and an empty barcode (Empty: the form's own).</summary>
        [IniConventionalAttributes]
        public Color meb_Error { get; set; } = Color.Empty;

        [IniConventionalAttributes]
        public Color meb_Correct { get; set; } = Color.Empty;

        [IniConventionalAttributes]
        public Color meb_Blank { get; set; } = Color.Empty;

        /// <summary>Directory and file name pattern (EditFileNameReplace variables) of the barcode csv.</summary>
        [IniConventionalAttributes]
        public string meb_StoreDir { get; set; } = string.Empty;

        [IniConventionalAttributes]
        public string meb_StoreFileName { get; set; } = string.Empty;

        /// <summary>The columns of the full-mode form and csv, in their order.</summary>
        [IniConventionalAttributes]
        public List<mebPlusEnum.BarCsv> listBarCsv { get; set; } = new List<mebPlusEnum.BarCsv>(mebPlusEnum.BarCsvAll);

        [IniConventionalAttributes]
        public Dictionary<mebPlusEnum.BarCsv, string> DicBarCsvDisplayTitle { get; set; } = new Dictionary<mebPlusEnum.BarCsv, string>();

        /// <summary>Width weight of each column.</summary>
        [IniConventionalAttributes]
        public Dictionary<mebPlusEnum.BarCsv, int> DicPercentageBarCsv { get; set; } = new Dictionary<mebPlusEnum.BarCsv, int>();

        /// <summary>Rows a value applies to when it is filled down a column.</summary>
        [IniConventionalAttributes]
        public Dictionary<mebPlusEnum.BarCsv, int> DicContentInterval { get; set; } = new Dictionary<mebPlusEnum.BarCsv, int>();
        #endregion

        #region exports
        /// <summary>The custom exports made when a fixture's test ends.</summary>
        [IniConventionalAttributes]
        public List<CustomExportData> listCustomExportData { get; set; } = new List<CustomExportData>();
        #endregion

        #region methods
        /// <summary>
        /// The channels of one fixture (nFixIndex from 0). When a device drives several fixtures the
        /// list holds each fixture of a device under its number on that device (FixID from 1);
        /// otherwise every fixture has the whole list.
        /// </summary>
        public List<FixtureConfig> GetChlConfig(int nFixIndex)
        {
            if (OneZwjSomeFix)
            {
                int nFixIDInDev = nFixIndex % Math.Max(1, FixCountEachDev) + 1;
                return ListFixtureConfig.Where(f => f.FixID == nFixIDInDev).ToList();
            }
            return new List<FixtureConfig>(ListFixtureConfig);
        }
        #endregion

        #region static
        /// <summary>The file a start mode's settings are kept in.</summary>
        public static string ConfigPath(string strFileName)
        {
            return BTS.ConfigDir() + @"\" + strFileName + AutoLineConfigPlusApp + ".iconf";
        }

        /// <summary>Writes the settings to the start mode's file.</summary>
        public static void SaveConfig(AutoLineConfigPlus configPlus, string strFileName)
        {
            try
            {
                SaveConfigByini(configPlus, ConfigPath(strFileName));
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>The start mode's settings; new settings when it has none yet.</summary>
        public static AutoLineConfigPlus LoadConfig(string strFileName)
        {
            string strPath = ConfigPath(strFileName);
            if (!File.Exists(strPath))
            {
                return new AutoLineConfigPlus();
            }
            try
            {
                return LoadConfigByIni(strPath);
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
                return new AutoLineConfigPlus();
            }
        }

        /// <summary>Writes the settings to an ini file (also the export of the settings dialog).</summary>
        public static void SaveConfigByini(AutoLineConfigPlus configPlus, string strAppPath)
        {
            if (configPlus == null)
            {
                return;
            }
            ComSaveIni.dicPathAndContent?.Clear();
            IniAttribute.SaveIniConfig<AutoLineConfigPlus>(configPlus, strAppPath, AutoLineConfigPlusApp, null);
            ComSaveIni.SaveIni(strAppPath);
        }

        /// <summary>Reads settings from an ini file; keys the file lacks keep their defaults.</summary>
        public static AutoLineConfigPlus LoadConfigByIni(string strAppPath)
        {
            IniAttribute.LoadAllConfigParams(strAppPath);
            return IniAttribute.LoadIniConfig<AutoLineConfigPlus>(new AutoLineConfigPlus(), strAppPath, AutoLineConfigPlusApp, null);
        }
        #endregion
    }
}
