using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.Ndc
{
    /// <summary>
    /// The values the server may write into the data files of 79-series devices (the server
    /// configuration picks which, BtsServer.ini DF_MAIN_TYPE_79 / DF_AUX_TYPE_79, by number).
    /// </summary>
    public static partial class NdcDefine
    {
        /// <summary>
        /// A value of a data record; None (0) is no value (MergeCap/MergeEng when nothing merges).
        /// </summary>
        public enum DfDataValueType
        {
            None = 0,
            State = 1,
            CapacityCharge = 2,
            CapacityDisCharge = 3,
            EnergyCharge = 4,
            EnergyDisCharge = 5,
            Power = 6,
            RefCapacity = 7,
            RefEnergy = 8,
            Temperature = 9,
            Temperature_R_ambient = 10,
            HandTemperature = 11,
            HandHumidity = 12,
            ImpedanceMeasureValue = 13,
        }

        /// <summary>
        /// Every value a 79-series data file can hold, in number order.
        /// </summary>
        public static readonly List<DfDataValueType> All79DataType = ((DfDataValueType[])Enum.GetValues(typeof(DfDataValueType)))
            .Where(t => t != DfDataValueType.None).Distinct().ToList();

        /// <summary>
        /// A value type as a list shows it: its resource string in the current language, else its name.
        /// </summary>
        public class DataTypeItem
        {
            public DataTypeItem(DfDataValueType t)
            {
                T = t;
            }

            public DfDataValueType T { get; private set; }

            public override string ToString()
            {
                string name = T.ToString();
                string text = Common.Resource.Resource.ResourceManager.GetString(name, Common.Resource.Resource.Culture);
                return string.IsNullOrEmpty(text) ? name : text;
            }
        }
    }
}
