using System.Collections.Generic;
using Common.Nda;

namespace Common.Ndc
{
    public partial class NdcFile
    {
        /// <summary>
        /// The aux channels the open file lists, each with its kind and aux ID (none when no file
        /// is open).
        /// </summary>
        public List<DataFlag.AuxTypeItem> GetAllAuxTypeItem()
        {
            List<DataFlag.AuxTypeItem> list = new List<DataFlag.AuxTypeItem>();
            foreach (NdaFile.NdaAuxInfo aux in AuxInfos())
            {
                list.Add(new DataFlag.AuxTypeItem { T = (DataFlag.type)aux.btAuxChannelType, AuxID = aux.btAuxChannelID });
            }
            return list;
        }

        /// <summary>
        /// The custom value with this type ID at the current record. The file's records hold no
        /// custom value (it lists no custom item, GetAllCustom), so it is 0.
        /// </summary>
        public double GetCustomValue(int nTypeID, AuxDataType.DataType t)
        {
            return GetCustomValue((short)nTypeID);
        }

        public double GetCustomValue(short nTypeID)
        {
            // An nda record holds no custom value (see NdaFile.GetAllCustom).
            return 0;
        }

        /// <summary>
        /// The float custom value with this type ID at the current record; 0, as the file's records
        /// hold none (GetAllCustomD lists no item).
        /// </summary>
        public double GetCustomD(int nTypeID)
        {
            // An nda record holds no float custom value (see NdaFile.GetAllCustomD).
            return 0;
        }

        /// <summary>
        /// The current record's voltage in the unit, as text.
        /// </summary>
        public string VoltStr(Unit.UnitIndex u)
        {
            return Volt(u).ToString();
        }
    }
}
