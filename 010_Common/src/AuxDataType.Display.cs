using System;
using System.Collections.Generic;
using Common.Nda;
using Common.Ndc;

namespace Common
{
    public partial class AuxDataType
    {
        /// <summary>
        /// The aux values a custom report's aux table can hold, numbered as the aux types a data
        /// file stores (type minus AuxBase).
        /// </summary>
        public enum DataType
        {
            Voltage = 1,
            Temperature = 2,
            Humidity = 3,
            Pressure = 4,
            // No known kind (a custom value the exports skip), and the names the Plus line's
            // exports use.
            Undef = 0,
            none = 0,
            temperature = Temperature,
            Presure = Pressure,
            press = Pressure,
        }

        /// <summary>
        /// An aux value as the report dialog lists it.
        /// </summary>
        public class DataTypeItem
        {
            public DataType T;

            public override string ToString()
            {
                switch (T)
                {
                    case DataType.Voltage:
                        return Resource.Resource.Voltage;
                    case DataType.Temperature:
                        return Resource.Resource.Temperature;
                    case DataType.Humidity:
                        return Resource.Resource.Humidity;
                    case DataType.Pressure:
                        return Resource.Resource.airPressure;
                    default:
                        return T.ToString();
                }
            }
        }

        /// <summary>
        /// Every aux value, in number order.
        /// </summary>
        public static readonly DataType[] AllDataType = (DataType[])Enum.GetValues(typeof(DataType));

        /// <summary>
        /// The aux values the file's aux channels record (only the channels in listAuxID; null
        /// takes all), in AllDataType order.
        /// </summary>
        public static List<DataType> GetAllDisplayAuxDataType(IBTSFile file, List<int> listAuxID)
        {
            HashSet<type> found = new HashSet<type>();
            NdcFile ndc = file as NdcFile;
            if (ndc != null)
            {
                for (int i = 0; i < ndc.GetAuxCount(); i++)
                {
                    long key = ndc.GetAuxKey(i);
                    if (listAuxID == null || listAuxID.Contains(ndc.GetAuxIDFromKey(key)))
                    {
                        AddFlagTypes(found, file.AuxDataFlag(ndc.GetAuxIDFromKey(key), ndc.GetAuxTypeFromKey(key), ndc.GetAuxTypeIDFromKey(key)));
                    }
                }
            }
            NdaFile nda = file as NdaFile;
            if (nda != null)
            {
                foreach (int auxID in nda.DicDataPos.Keys)
                {
                    if (auxID > 0 && (listAuxID == null || listAuxID.Contains(auxID)))
                    {
                        AddFlagTypes(found, file.AuxDataFlag(auxID, 0, 0));
                    }
                }
            }
            List<DataType> list = new List<DataType>();
            foreach (DataType t in AllDataType)
            {
                if (found.Contains((type)((int)t + AuxBase)))
                {
                    list.Add(t);
                }
            }
            return list;
        }

        private static void AddFlagTypes(HashSet<type> found, DataFlag.type flag)
        {
            type[] types;
            if (DicAuxDatas.TryGetValue(flag, out types))
            {
                foreach (type t in types)
                {
                    found.Add(t);
                }
            }
        }
    }
}
