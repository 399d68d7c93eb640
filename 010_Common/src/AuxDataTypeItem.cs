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

        public int AuxKey { get; set; }

        public int MapAuxID { get; set; }

        public int AuxID
        {
            get { return MapAuxID != 0 ? MapAuxID : AuxKey; }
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
    }
}
