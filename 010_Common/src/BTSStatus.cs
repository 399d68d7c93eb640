using System;

namespace Common
{
    /// <summary>
    /// The choices the client remembers between runs for the simulation step window: its time and value
    /// units, the simulation mode and how the data file is linked (by list index). Kept with the other
    /// remembered choices (BTSAuto); an unset choice is the first entry.
    /// </summary>
    public static class BTSStatus
    {
        private const string KeySimTimeUnit = "SimDefaultTimeUnit";
        private const string KeySimValueUnit = "SimDefaultValueUnit";
        private const string KeySimMode = "SimDefaultMode";
        private const string KeySimLinkMode = "SimDefaultLinkMode";

        public static int GetSimDefaultTimeUnit()
        {
            return Math.Max(0, BTSAuto.ReadInt(KeySimTimeUnit, "0"));
        }

        public static void SetSimDefaultTimeUnit(int nIndex)
        {
            BTSAuto.Write(KeySimTimeUnit, nIndex.ToString());
        }

        public static int GetSimDefaultValueUnit()
        {
            return Math.Max(0, BTSAuto.ReadInt(KeySimValueUnit, "0"));
        }

        public static void SetSimDefaultValueUnit(int nIndex)
        {
            BTSAuto.Write(KeySimValueUnit, nIndex.ToString());
        }

        public static int GetSimDefaultMode()
        {
            return Math.Max(0, BTSAuto.ReadInt(KeySimMode, "0"));
        }

        public static void SetSimDefaultMode(int nIndex)
        {
            BTSAuto.Write(KeySimMode, nIndex.ToString());
        }

        public static int GetSimDefaultLinkMode()
        {
            return Math.Max(0, BTSAuto.ReadInt(KeySimLinkMode, "0"));
        }

        public static void SetSimDefaultLinkMode(int nIndex)
        {
            BTSAuto.Write(KeySimLinkMode, nIndex.ToString());
        }
    }
}
