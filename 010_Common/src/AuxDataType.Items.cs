using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public partial class AuxDataType
    {
        /// <summary>
        /// The aux data kinds a data file holds: one per aux channel of its aux entries, its kind
        /// AuxBase + the channel's type, in aux ID order.
        /// </summary>
        public static List<AuxDataTypeItem> GetAllAuxDataType(Ndc.NdcFile file)
        {
            List<AuxDataTypeItem> list = new List<AuxDataTypeItem>();
            if (file == null || file.DataFile == null)
            {
                return list;
            }
            foreach (Nda.NdaFile.NdaAuxInfo aux in file.DataFile.ReadAuxChlInfo().OrderBy(a => a.btAuxChannelID))
            {
                list.Add(new AuxDataTypeItem((type)(AuxBase + aux.btAuxChannelType), aux.btAuxChannelID));
            }
            return list;
        }

        /// <summary>
        /// The name a kind's column is shown by (Text of its kind and aux channel); with bMap the
        /// aux ID the channel is mapped to.
        /// </summary>
        public static string Text(AuxDataTypeItem item, bool bMap)
        {
            return Text(item.AuxDataTypee, bMap ? item.AuxID : (int)item.AuxKey, 0);
        }
    }
}
