namespace BTSCS
{
    /// <summary>
    /// Extended command numbers by their protocol names.
    /// </summary>
    public enum CmdNum : ushort
    {
        /// <summary>
        /// No command yet: a reply object whose command Decode fills in.
        /// </summary>
        DEFAULT_CMD = 0,
    }
}
