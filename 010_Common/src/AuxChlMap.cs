namespace Common
{
    /// <summary>
    /// One 9-series aux channel mapping: the aux channel (its middle machine, unit and channel)
    /// and the main channel it is mapped to (middle machine, unit, channel, and the aux channel's
    /// index there).
    /// </summary>
    public class AuxChlMap
    {
        public uint MidNuid_Main { get; set; }

        public byte BtunitID_Main { get; set; }

        public byte BtPhyChlID_Main { get; set; }

        public byte BtAuxChlIndex_Main { get; set; }

        public uint MidNuid_Aux { get; set; }

        public int UnitID_Aux { get; set; }

        public byte BtPhyChlID_Aux { get; set; }
    }
}
