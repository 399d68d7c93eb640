namespace Common
{
    public static partial class DataFlag
    {
        /// <summary>
        /// An aux channel a data file lists: its kind and its aux ID (the ID its records are
        /// sought by).
        /// </summary>
        public class AuxTypeItem
        {
            public type T { get; set; }

            public int AuxID { get; set; }
        }

        /// <summary>
        /// The kind of value a custom item carries, as the exports sort it: temperature,
        /// pressure (vacuum is a pressure), humidity; Undef for the rest, which they skip.
        /// </summary>
        public static AuxDataType.DataType ToDataType(this Custom t)
        {
            switch (t)
            {
                case Custom.Temp:
                    return AuxDataType.DataType.Temperature;
                case Custom.Press:
                case Custom.Vacuum:
                    return AuxDataType.DataType.Pressure;
                case Custom.Humidity:
                    return AuxDataType.DataType.Humidity;
                default:
                    return AuxDataType.DataType.Undef;
            }
        }
    }
}
