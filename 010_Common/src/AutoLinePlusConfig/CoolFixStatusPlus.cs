namespace Common.AutoLinePlusConfig
{
    /// <summary>
    /// The run-time state of a cool (cold-press) fixture of a Plus auto line: its number and its
    /// PLC link.
    /// </summary>
    public class CoolFixStatusPlus
    {
        public int FixtureID { get; set; }

        public PlcConnectState PlcState { get; set; } = new PlcConnectState();
    }
}
