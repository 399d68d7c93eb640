namespace Common
{
    /// <summary>
    /// Device-type bounds the channel menu compares a channel's type with under this name.
    /// ZWJ_B3500 is the first device type with reserve pause: the client sends reserve pause to
    /// the older devices as the 82-generation message (ProtocReserveStop82, Client.SendReservePause),
    /// so the bound is the first type of that generation, TYPE_20V20A_8CHL; the types ordered
    /// below it are asked to update their middle machine.
    /// </summary>
    public static class ReadDevType
    {
        public const DevType.type ZWJ_B3500 = DevType.type.TYPE_20V20A_8CHL;
    }
}
