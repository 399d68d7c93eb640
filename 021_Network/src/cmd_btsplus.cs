namespace Network
{
    /// <summary>
    /// Plus request numbers by the name the device-list code uses; the same numbers as NetSvrCmd.
    /// </summary>
    public enum cmd_btsplus : ushort
    {
        ReqDevList = NetSvrCmd.TPlusCmdGetDevList,
    }
}
