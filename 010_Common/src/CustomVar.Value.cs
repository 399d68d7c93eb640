using System.Collections.Generic;

namespace Common
{
    public partial class CustomVar
    {
        /// <summary>
        /// The variable's value as the device computed it: the 32-bit float at byte DataPos
        /// of the virtual aux channel AuxID; empty while that channel has no data.
        /// </summary>
        public string GetValue(List<VirtualAuxChl> listVirtualAuxChl)
        {
            VirtualAuxChl aux = listVirtualAuxChl == null ? null : listVirtualAuxChl.Find(p => p.AuxID == AuxID);
            if (aux == null || aux.ListData.Count < DataPos + 4)
            {
                return string.Empty;
            }
            ulong nRaw = DBC.GetRawValue(aux.ListData, DataPos, 32);
            return DBC.GetValue(nRaw, (uint)DBC.DataFormat.Float, 32, 1, 0).ToString();
        }
    }
}
