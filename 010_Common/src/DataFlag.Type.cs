using System;

namespace Common
{
    public static partial class DataFlag
    {
        /// <summary>
        /// The kind of an aux channel as a data file's aux info stores it (its channel type byte):
        /// the same numbers as the aux data types past AuxDataType.AuxBase, a three-electrode
        /// channel after them.
        /// </summary>
        public enum type : int
        {
            None = 0,
            Volt = 1,
            NTC = 2,
            Humidity = 3,
            Pressure = 4,
            ThreeElectrodes = 5,
            // The names the Plus line's record export reads the aux kinds by: a voltage/temperature
            // channel, a channel whose capacity words carry two temperatures and a pressure, an aux
            // acquisition channel.
            T_AUXVTI = Volt,
            T_CAPII = NTC,
            T_AUX = ThreeElectrodes,
        }

        /// <summary>
        /// A 16-bit custom value an aux channel records: its type code and where it comes from.
        /// </summary>
        public class CustomItem
        {
            public Custom T { get; set; }

            public int AuxID { get; set; }

            public int TypeID { get; set; }
        }

        /// <summary>
        /// A float custom value an aux channel records: its unit code and where it comes from.
        /// </summary>
        public class CustomDItem
        {
            public CustomDUnit T { get; set; }

            public int AuxID { get; set; }

            public int TypeID { get; set; }
        }

        /// <summary>
        /// The aux data type a 16-bit custom value is shown as (its unit family).
        /// </summary>
        public static AuxDataType.type ToAuxDataType(Custom t)
        {
            switch (t)
            {
                case Custom.Temp:
                    return AuxDataType.type.Temperature;
                case Custom.Press:
                case Custom.Vacuum:
                    return AuxDataType.type.Pressure;
                case Custom.Humidity:
                    return AuxDataType.type.Humidity;
                default:
                    return AuxDataType.type.Other;
            }
        }

        /// <summary>
        /// The aux data type a float custom value is shown as (its unit family).
        /// </summary>
        public static AuxDataType.type ToAuxDataType(CustomDUnit t)
        {
            switch (t)
            {
                case CustomDUnit.m_V:
                case CustomDUnit.m_VOC:
                    return AuxDataType.type.Voltage;
                case CustomDUnit.m_kPa:
                    return AuxDataType.type.Pressure;
                default:
                    return AuxDataType.type.Other;
            }
        }
    }
}
