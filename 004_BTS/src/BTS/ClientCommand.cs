namespace BTS
{
    /// <summary>
    /// The protocol of the client's commands to the server, as the step view's version line
    /// names it after the client's version ("BTS Client 1.0.0(1)"): the version byte every
    /// packet the client sends carries (Network.Packet.PROTOCOL_VERSION).
    /// </summary>
    public static class ClientCommand
    {
        public const byte Cur_Prt_Ver = Network.Packet.PROTOCOL_VERSION;
    }
}
