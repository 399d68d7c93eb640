using System;
using System.Collections.Generic;

namespace Common.ExternalAdapter
{
    /// <summary>
    /// A converter deployment: the converter device (server IP, type, ID, adapter kind), the
    /// devices bound to it (server IP, type, ID, adapter kind), how it reaches each PLC and
    /// whether the configuration is sent to the devices.
    /// </summary>
    public class AdapterDeployItem
    {
        public string SvrIP { get; set; } = "";

        public DevType.type DevTypee { get; set; }

        public ushort DevID { get; set; }

        public DevType.AdapterTypes AdapterType { get; set; }

        public List<Tuple<string, DevType.type, ushort, DevType.AdapterTypes>> ListBindDev { get; set; } = new List<Tuple<string, DevType.type, ushort, DevType.AdapterTypes>>();

        public List<AdapterPlcComm> ListPlcComm { get; set; } = new List<AdapterPlcComm>();

        public bool IsSendZwj { get; set; }

        /// <summary>
        /// Starts the PLC links from the adapter's own (copies, so edits here leave them as they
        /// are).
        /// </summary>
        public void SetInitPlcComm(List<AdapterPlcComm> list)
        {
            ListPlcComm = new List<AdapterPlcComm>();
            if (list == null)
            {
                return;
            }
            foreach (AdapterPlcComm item in list)
            {
                ListPlcComm.Add(item.Clone());
            }
        }
    }
}
