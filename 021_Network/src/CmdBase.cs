namespace Network
{
    /// <summary>
    /// The queued command by the name the reserved-pause code gives it (SendNextCmd); CmdToSvr is
    /// the same command.
    /// </summary>
    public abstract class CmdBase : PacketCmd
    {
    }
}
