using System;

namespace Common
{
    /// <summary>
    /// The kinds of data a curve line or a report column of aux data shows. The values of aux
    /// channels are numbered from 1000 on: 1000 + the aux channel's type as the data file stores it
    /// (1 voltage, 2 temperature, 3 humidity, 4 pressure, 5 GPS altitude, 6 vehicle speed); the
    /// numbers below 1000 name data that is not an aux channel's.
    /// </summary>
    public partial class AuxDataType
    {
        /// <summary>
        /// The first aux channel kind: type - AuxBase is the aux channel type of the data file.
        /// </summary>
        public const int AuxBase = 1000;

        public enum type : int
        {
            none = 0,
            /// <summary>The main channel's own values.</summary>
            Channels = 1,
            /// <summary>Values of the test's steps.</summary>
            BtsStep = 2,
            /// <summary>A time in seconds.</summary>
            Time_s = 3,
            /// <summary>A computed value with no unit family of its own (DCIR points ...).</summary>
            Other = 4,
            /// <summary>A value of a bus signal definition.</summary>
            DFParam = 5,
            UnKnown = 999,
            Voltage = AuxBase + 1,
            Temperature = AuxBase + 2,
            Humidity = AuxBase + 3,
            Pressure = AuxBase + 4,
            GPSAltitude = AuxBase + 5,
            SpeedofVehicle = AuxBase + 6,
            // an NDF file's custom data column (NdfAuxKey names it)
            NDF_CUSTOM_DATA = 6,
        }

        /// <summary>
        /// The unit family the kind's values are held in (Unit.type.None when it has none).
        /// </summary>
        public static Unit.type UnitType(type t)
        {
            switch (t)
            {
                case type.Voltage:
                    return Unit.type.Volt;
                case type.Temperature:
                    return Unit.type.Temp;
                case type.Humidity:
                    return Unit.type.Humidity;
                case type.Pressure:
                    return Unit.type.Pa;
                case type.GPSAltitude:
                    return Unit.type.Length;
                case type.Time_s:
                    return Unit.type.Time;
                default:
                    return Unit.type.None;
            }
        }

        /// <summary>
        /// The name a kind's line or column is shown by: the kind's name followed by the aux
        /// channel's number (auxID) and, when it is not 0, the data item's number (typeID) after a
        /// dash, e.g. "Temperature2" or "Voltage1-3".
        /// </summary>
        public static string Text(type t, int auxID, int typeID)
        {
            string name;
            switch (t)
            {
                case type.Voltage:
                    name = Resource.Resource.Voltage;
                    break;
                case type.Temperature:
                    name = Resource.Resource.Temperature;
                    break;
                case type.Humidity:
                    name = Resource.Resource.Humidity;
                    break;
                case type.Pressure:
                    name = Resource.Resource.airPressure;
                    break;
                default:
                    name = t.ToString();
                    break;
            }
            string text = name + auxID.ToString();
            if (typeID != 0)
            {
                text += "-" + typeID.ToString();
            }
            return text;
        }
    }
}
