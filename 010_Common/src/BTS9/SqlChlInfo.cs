namespace BTS9
{
    /// <summary>
    /// One end of a channel move (bts902_chl_move): the channel and its test.
    /// </summary>
    public class SqlChlInfo
    {
        public uint ZwjNuid { get; set; }

        public uint UnitNuid { get; set; }

        public uint UnitID { get; set; }

        public uint ChlID { get; set; }

        public uint TestID { get; set; }
    }
}
