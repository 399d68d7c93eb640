using System;

namespace Common
{
    /// <summary>
    /// A kind of aux data a data file holds: the kind, the key its records are sought by and the
    /// aux channel it is (the aux ID the channel is mapped to, 0 where it is its own).
    /// </summary>
    public class AuxDataTypeItem
    {
        public AuxDataType.type AuxDataTypee { get; set; }

        public long AuxKey { get; set; }

        public int MapAuxID { get; set; }

        public int AuxID
        {
            get { return MapAuxID != 0 ? MapAuxID : (int)AuxKey; }
        }

        public AuxDataTypeItem()
        {
        }

        public AuxDataTypeItem(AuxDataType.type t, int auxKey, int mapAuxID = 0)
        {
            AuxDataTypee = t;
            AuxKey = auxKey;
            MapAuxID = mapAuxID;
        }
    
        public int AuxType { get; set; }

        public int TypeID { get; set; }

        /// <summary>The name of an NDF file's custom data column (NDF_CUSTOM_DATA).</summary>
        public string NdfAuxKey { get; set; } = string.Empty;

        public Unit.UnitIndex NdfAuxUnitIndex { get; set; }

        /// <summary>The kind of record the key seeks (Ndc.AuxKey.GetNdcDataType).</summary>
        public int NdcDataType
        {
            get { return Ndc.AuxKey.GetNdcDataType((int)AuxKey); }
        }
}
}
