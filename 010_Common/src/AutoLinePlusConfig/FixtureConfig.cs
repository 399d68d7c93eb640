using System;

namespace Common.AutoLinePlusConfig
{
    /// <summary>
    /// One channel of a fixture in the Plus auto line: the device, unit and channel it runs on,
    /// its place in the fixture (Index, from 0) and the fixture it belongs to.
    /// </summary>
    [Serializable]
    public class FixtureConfig
    {
        [IniConventionalAttributes]
        public ushort DevID { get; set; }

        [IniConventionalAttributes]
        public byte UnitID { get; set; }

        [IniConventionalAttributes]
        public int ChlID { get; set; }

        [IniConventionalAttributes]
        public string Remark { get; set; } = string.Empty;

        [IniConventionalAttributes]
        public int Index { get; set; }

        [IniConventionalAttributes]
        public int FixID { get; set; }
    }
}
