namespace BTSPLUS
{
    /// <summary>
    /// Plus command numbers by their protocol names; the same numbers as Network.NetSvrCmd.
    /// </summary>
    public enum CmdNum : ushort
    {
        DEFAULT_CMD = 0,
        BTS_CMD_NUM_SET_RTC = 547,
    }
}
