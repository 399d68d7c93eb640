using System;
using System.Collections.Generic;

namespace Common
{
    public partial class AuxDataType
    {
        /// <summary>
        /// The aux data types an older data file's aux channel of each kind (data flag) records.
        /// A kind with no entry records none that a chart can show.
        /// </summary>
        public static readonly Dictionary<DataFlag.type, type[]> DicAuxDatas = new Dictionary<DataFlag.type, type[]>
        {
            { DataFlag.type.Volt, new type[] { type.Voltage } },
            { DataFlag.type.NTC, new type[] { type.Temperature } },
            { DataFlag.type.Humidity, new type[] { type.Humidity } },
            { DataFlag.type.Pressure, new type[] { type.Pressure } },
            { DataFlag.type.ThreeElectrodes, new type[] { type.Voltage } },
        };
    }
}
