using System.Collections.Generic;

namespace Common
{
    public partial class Channel
    {
        private uint _zwjNuid;

        /// <summary>
        /// A 9-series channel's middle machine (null: not a 9-series channel, or not known yet).
        /// </summary>
        public ZwjItem Zwj { get; set; }

        /// <summary>
        /// The NUID of the 9-series middle machine the channel is on: its Zwj's where it has one,
        /// else the one it was given (an aux channel of the client's device list).
        /// </summary>
        public uint ZwjNuid
        {
            get { return Zwj != null ? Zwj.Nuid : _zwjNuid; }
            set { _zwjNuid = value; }
        }

        /// <summary>
        /// For a 9-series aux channel: the unit and channel of the main channel it is mapped to,
        /// and its index among that channel's aux channels.
        /// </summary>
        public byte AuxMapUnitID { get; set; }

        public byte AuxMapChlID { get; set; }

        public byte AuxIndex { get; set; }

        /// <summary>
        /// For a 9-series main channel: the aux channels mapped to it.
        /// </summary>
        public List<AuxChlMap> AuxChlMap9s { get; set; } = new List<AuxChlMap>();
    }
}
