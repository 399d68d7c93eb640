using System;
using System.Globalization;
using System.IO;
using Common;

namespace BTSDALib
{
    /// <summary>
    /// The data filter's last settings, kept in DataFilter.ini of the config folder: where the
    /// filtered file goes, which records are dropped (invalid voltage, all-zero records), and how
    /// the rest are thinned, by a time range with its intervals and voltage steps (times in ms,
    /// voltages in V) or by keeping one record in FilterRecordCount.
    /// </summary>
    public class DataFilterConfig
    {
        private const string Section = "DataFilter";

        public string FilterSaveDir = string.Empty;

        public bool FilterDelErrVolt = false;

        public bool FilterOpenWhenFinish = true;

        public bool Del0Record = false;

        public bool IsFilterByTimeRange = false;

        public int FilterRecordCount = 10;

        public ulong FilterSection1Time = 60000;

        public double FilterSection1Volt = 0.01;

        public ulong FilterSection2Time1 = 0;

        public ulong FilterSection2Time2 = 3600000;

        public double FilterSection3Volt = 0.05;

        /// <summary>
        /// Whether a custom report is exported from a filtered copy of the data.
        /// </summary>
        public bool IsCustomExportFilter = false;

        /// <summary>
        /// The file the settings are kept in (the config folder's DataFilter.ini unless set).
        /// </summary>
        public string FilePath = string.Empty;

        private string GetFilePath()
        {
            if (string.IsNullOrEmpty(FilePath))
            {
                FilePath = Path.Combine(BTS.ConfigDir(), "DataFilter.ini");
            }
            return FilePath;
        }

        /// <summary>
        /// Reads the settings; what the file does not hold keeps its default.
        /// </summary>
        public void Load()
        {
            string f = GetFilePath();
            if (!File.Exists(f))
            {
                return;
            }
            FilterSaveDir = IniFile.Read(f, Section, "FilterSaveDir", FilterSaveDir);
            FilterDelErrVolt = IniFile.ReadInt(f, Section, "FilterDelErrVolt", FilterDelErrVolt ? "1" : "0") != 0;
            FilterOpenWhenFinish = IniFile.ReadInt(f, Section, "FilterOpenWhenFinish", FilterOpenWhenFinish ? "1" : "0") != 0;
            Del0Record = IniFile.ReadInt(f, Section, "Del0Record", Del0Record ? "1" : "0") != 0;
            IsFilterByTimeRange = IniFile.ReadInt(f, Section, "IsFilterByTimeRange", IsFilterByTimeRange ? "1" : "0") != 0;
            FilterRecordCount = IniFile.ReadInt(f, Section, "FilterRecordCount", FilterRecordCount.ToString());
            FilterSection1Time = ReadULong(f, "FilterSection1Time", FilterSection1Time);
            FilterSection1Volt = ReadDouble(f, "FilterSection1Volt", FilterSection1Volt);
            FilterSection2Time1 = ReadULong(f, "FilterSection2Time1", FilterSection2Time1);
            FilterSection2Time2 = ReadULong(f, "FilterSection2Time2", FilterSection2Time2);
            FilterSection3Volt = ReadDouble(f, "FilterSection3Volt", FilterSection3Volt);
            IsCustomExportFilter = IniFile.ReadInt(f, Section, "IsCustomExportFilter", IsCustomExportFilter ? "1" : "0") != 0;
        }

        public void Save()
        {
            string f = GetFilePath();
            IniFile.Write(f, Section, "FilterSaveDir", FilterSaveDir);
            IniFile.Write(f, Section, "FilterDelErrVolt", FilterDelErrVolt ? "1" : "0");
            IniFile.Write(f, Section, "FilterOpenWhenFinish", FilterOpenWhenFinish ? "1" : "0");
            IniFile.Write(f, Section, "Del0Record", Del0Record ? "1" : "0");
            IniFile.Write(f, Section, "IsFilterByTimeRange", IsFilterByTimeRange ? "1" : "0");
            IniFile.Write(f, Section, "FilterRecordCount", FilterRecordCount.ToString());
            IniFile.Write(f, Section, "FilterSection1Time", FilterSection1Time.ToString());
            IniFile.Write(f, Section, "FilterSection1Volt", FilterSection1Volt.ToString(CultureInfo.InvariantCulture));
            IniFile.Write(f, Section, "FilterSection2Time1", FilterSection2Time1.ToString());
            IniFile.Write(f, Section, "FilterSection2Time2", FilterSection2Time2.ToString());
            IniFile.Write(f, Section, "FilterSection3Volt", FilterSection3Volt.ToString(CultureInfo.InvariantCulture));
            IniFile.Write(f, Section, "IsCustomExportFilter", IsCustomExportFilter ? "1" : "0");
        }

        private static ulong ReadULong(string f, string key, ulong def)
        {
            ulong v;
            return ulong.TryParse(IniFile.Read(f, Section, key, def.ToString()), out v) ? v : def;
        }

        private static double ReadDouble(string f, string key, double def)
        {
            double v;
            return double.TryParse(IniFile.Read(f, Section, key, def.ToString(CultureInfo.InvariantCulture)),
                NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : def;
        }
    }
}
