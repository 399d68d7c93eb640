namespace MISC
{
    /// <summary>
    /// Asks for the contents of the simulation file PacketGetSimInfo named (same fields); they come
    /// in the pieces of PacketGetSimDataResp.
    /// </summary>
    public class PacketGetSimData : PacketGetSimInfo
    {
        public PacketGetSimData()
            : base((ushort)Common.Command.GET_SIM_DATA)
        {
        }
    }
}
