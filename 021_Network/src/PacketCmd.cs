namespace Network
{
    /// <summary>
    /// The queued command by the name the calibration and move code of the older client gives it
    /// (GetLastCmd); CmdToSvr is the same command.
    /// </summary>
    public abstract class PacketCmd
    {
    }
}
