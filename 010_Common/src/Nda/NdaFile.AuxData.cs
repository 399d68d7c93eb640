using System;
using System.Collections.Generic;

namespace Common.Nda
{
    public partial class NdaFile
    {
        /// <summary>
        /// Where each channel's records lie in the file, by aux ID (0 the main channel's aux
        /// records, an aux channel its ID): the record positions in file order.
        /// </summary>
        public Dictionary<int, uint[]> DicDataPos
        {
            get
            {
                Dictionary<int, uint[]> dic = new Dictionary<int, uint[]>();
                if (_stream == null)
                {
                    return dic;
                }
                foreach (KeyValuePair<byte, List<long>> kv in AuxIndex())
                {
                    uint[] pos = new uint[kv.Value.Count];
                    for (int i = 0; i < pos.Length; i++)
                    {
                        pos[i] = (uint)kv.Value[i];
                    }
                    dic[kv.Key] = pos;
                }
                return dic;
            }
        }

        /// <summary>
        /// The kind of the aux channel with this ID as the file's aux info stores it; None when
        /// the file lists no such channel. This format keeps no aux type or type ID beside the ID.
        /// </summary>
        public DataFlag.type AuxDataFlag(int auxID, int auxType, int typeID)
        {
            foreach (NdaAuxInfo aux in ReadAuxChlInfo())
            {
                if (aux.btAuxChannelID == auxID)
                {
                    return (DataFlag.type)aux.btAuxChannelType;
                }
            }
            return DataFlag.type.None;
        }

        /// <summary>
        /// The 16-bit custom values the aux channels record. An nda record holds a channel's
        /// voltage, current, temperature ... and no custom value, so the file lists none.
        /// </summary>
        public List<DataFlag.CustomItem> GetAllCustom()
        {
            return new List<DataFlag.CustomItem>();
        }

        /// <summary>
        /// The float custom values the aux channels record; none, as for GetAllCustom.
        /// </summary>
        public List<DataFlag.CustomDItem> GetAllCustomD()
        {
            return new List<DataFlag.CustomDItem>();
        }
    }
}
