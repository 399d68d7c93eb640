using System;
using System.IO;

namespace Common
{
    /// <summary>
    /// The test and simulation switches of a machine, read from TestSimu.ini beside the program
    /// (section [TestSimu]). Without the file every switch is off and every simulated value empty.
    /// </summary>
    public static class TestSimuIni
    {
        private const string Section = "TestSimu";

        public static string IniPath()
        {
            return Path.Combine(BTS.ExePath(), "TestSimu.ini");
        }

        /// <summary>
        /// Whether this copy may start: no copy starts while one of the debug switches
        /// (BTSClientDebug, DebugMode) is on.
        /// </summary>
        public static bool DebugVersion()
        {
            return !IsBTSClientDebug() && !IsDeBugMode();
        }

        public static bool IsBTSClientDebug()
        {
            return ReadFlag("BTSClientDebug");
        }

        public static bool IsDeBugMode()
        {
            return ReadFlag("DebugMode");
        }

        public static bool IsDeveloperMode()
        {
            return ReadFlag("DeveloperMode");
        }

        public static bool IsSplitStartModeColor()
        {
            return ReadFlag("SplitStartModeColor");
        }

        public static bool EnableUpgrade2Xto3X()
        {
            return ReadFlag("EnableUpgrade2Xto3X");
        }

        public static bool EnableUpgradeTo8X()
        {
            return ReadFlag("EnableUpgradeTo8X");
        }

        /// <summary>
        /// Products whose cells run negative (constant-capacity charge durations turn negative).
        /// </summary>
        public static bool GetConstCapChg()
        {
            return ReadFlag("ConstCapChg");
        }

        /// <summary>
        /// After how many days unused temporary data files are deleted.
        /// </summary>
        public static int GetTempFileDays()
        {
            return IniFile.ReadInt(IniPath(), Section, "TempFileDays", "7");
        }

        /// <summary>
        /// The simulated test result of each channel, comma separated, in channel order.
        /// </summary>
        public static string GetVirCellResult()
        {
            return IniFile.Read(IniPath(), Section, "VirCellResult", "", 4096);
        }

        /// <summary>
        /// The channels the simulated MES locks, comma separated.
        /// </summary>
        public static string GetVirMesLock()
        {
            return IniFile.Read(IniPath(), Section, "VirMesLock", "", 4096);
        }

        /// <summary>
        /// The channels that simulate a failed start, comma separated.
        /// </summary>
        public static string GetVirNoStartChl()
        {
            return IniFile.Read(IniPath(), Section, "VirNoStartChl", "", 4096);
        }

        /// <summary>
        /// The device type a middle-controller program of an unlisted version is for, as the ini
        /// maps it (key "ZwjBinVer_" + the version); 0 when it maps none.
        /// </summary>
        public static DevType.type ZwjBinVerDevType(uint zwjBinVer)
        {
            return (DevType.type)IniFile.ReadInt(IniPath(), Section, "ZwjBinVer_" + zwjBinVer, "0");
        }

        /// <summary>
        /// In developer mode, the protocol place (group, index) of a protection value, shown beside
        /// its label; else an empty string.
        /// </summary>
        public static string GetMap(int nGroup, int nIndex)
        {
            if (!IsDeveloperMode())
            {
                return string.Empty;
            }
            return string.Format("[{0}-{1}]", nGroup, nIndex);
        }

        private static bool ReadFlag(string strKey)
        {
            return IniFile.ReadInt(IniPath(), Section, strKey, "0") != 0;
        }
    }
}
