using System;
using Common;

namespace Steps
{
    /// <summary>
    /// A node of the adapter editor's PLC tree that carries the external PLC it stands for.
    /// </summary>
    public class PlcNodeEx : DevComponents.AdvTree.Node
    {
        public AdapterPlc Plc { get; set; }
    }
}
