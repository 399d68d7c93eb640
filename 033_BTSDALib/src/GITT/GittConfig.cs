using System;
using System.Drawing;
using System.IO;
using Common;

namespace BTSDALib.GITT
{
    /// <summary>
    /// The GITT settings of the data analysis: the condition D is worked out by and the colour of
    /// the lgD curve. Kept in GittConfig.ini of the config folder (ini keys ignore case, so mB and
    /// MB are kept as ActiveMass and MolarMass).
    /// </summary>
    public class GittConfig
    {
        private const string Section = "GITT";
        private static GittConfig _instance;
        private static readonly object _lock = new object();

        public GittCondition Condition = new GittCondition();

        public Color CurveColor = Color.Red;

        /// <summary>
        /// The file the settings are kept in (the config folder's GittConfig.ini unless set).
        /// </summary>
        public string FilePath = string.Empty;

        public static GittConfig GetInstance()
        {
            lock (_lock)
            {
                if (_instance == null)
                {
                    _instance = Load(Path.Combine(Common.BTS.ConfigDir(), "GittConfig.ini"));
                }
                return _instance;
            }
        }

        /// <summary>
        /// The settings of an ini file; the defaults for what it does not hold.
        /// </summary>
        public static GittConfig Load(string strPath)
        {
            GittConfig cfg = new GittConfig();
            cfg.FilePath = strPath;
            if (!File.Exists(strPath))
            {
                return cfg;
            }
            GittCondition c = cfg.Condition;
            c.T = (GittCondition.type)IniFile.ReadInt(strPath, Section, "Type", "0");
            c.mB = IniFile.Read(strPath, Section, "ActiveMass", string.Empty);
            c.MB = IniFile.Read(strPath, Section, "MolarMass", string.Empty);
            c.VM = IniFile.Read(strPath, Section, "VM", string.Empty);
            c.S = IniFile.Read(strPath, Section, "S", string.Empty);
            c.P = IniFile.Read(strPath, Section, "P", string.Empty);
            c.Rs = IniFile.Read(strPath, Section, "Rs", string.Empty);
            c.L = IniFile.Read(strPath, Section, "L", string.Empty);
            c.CycleRange = IniFile.Read(strPath, Section, "CycleRange", string.Empty);
            cfg.CurveColor = Color.FromArgb(IniFile.ReadInt(strPath, Section, "CurveColor", cfg.CurveColor.ToArgb().ToString()));
            return cfg;
        }

        /// <summary>
        /// Writes the settings to FilePath.
        /// </summary>
        public void Save()
        {
            if (string.IsNullOrEmpty(FilePath))
            {
                FilePath = Path.Combine(Common.BTS.ConfigDir(), "GittConfig.ini");
            }
            GittCondition c = Condition;
            IniFile.Write(FilePath, Section, "Type", ((int)c.T).ToString());
            IniFile.Write(FilePath, Section, "ActiveMass", c.mB ?? string.Empty);
            IniFile.Write(FilePath, Section, "MolarMass", c.MB ?? string.Empty);
            IniFile.Write(FilePath, Section, "VM", c.VM ?? string.Empty);
            IniFile.Write(FilePath, Section, "S", c.S ?? string.Empty);
            IniFile.Write(FilePath, Section, "P", c.P ?? string.Empty);
            IniFile.Write(FilePath, Section, "Rs", c.Rs ?? string.Empty);
            IniFile.Write(FilePath, Section, "L", c.L ?? string.Empty);
            IniFile.Write(FilePath, Section, "CycleRange", c.CycleRange ?? string.Empty);
            IniFile.Write(FilePath, Section, "CurveColor", CurveColor.ToArgb().ToString());
        }
    }
}
