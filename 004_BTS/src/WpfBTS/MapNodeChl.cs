using Common;

namespace WpfBTS
{
    /// <summary>
    /// A channel to be mapped, as the WPF front end's map windows use it: the WinForms client's
    /// BTS.ChlMap.MapNodeChl (same IDs, types and map targets) with the device type the node
    /// belongs to (DevTypee) and, for 9S auxiliary channels, its board's unit and its main channel's unit.
    /// </summary>
    public class MapNodeChl : BTS.ChlMap.MapNodeChl
    {
        public MapNodeChl(ChlType.type chlType, uint realChlID)
            : base(chlType, realChlID)
        {
        }

        public MapNodeChl(ChlType.type chlType, uint realChlID, int nTypeID)
            : base(chlType, realChlID, nTypeID)
        {
        }

        /// <summary>
        /// The type of the device whose channel this node is.
        /// </summary>
        public DevType.type DevTypee { get; set; }

        /// <summary>
        /// The unit of the auxiliary board the node's channel is on (9S: the channel is shown as
        /// "unit-channel", 8 channels a unit).
        /// </summary>
        public int AuxmapUnitID { get; set; }

        /// <summary>
        /// The unit of the main channel this auxiliary channel belongs to (9S lists sort by it,
        /// and it may only be mapped to a main channel of that unit).
        /// </summary>
        public uint MapMainUnit { get; set; }
    }
}
