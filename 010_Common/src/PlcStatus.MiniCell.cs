using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public partial class PlcStatus
    {
        /// <summary>
        /// The statuses the auto-line grids draw themselves (ids, names, the line's mode and step,
        /// pressures, temperatures, where a tray came from) rather than as a configured signal
        /// field; the signal-field settings leave them alone.
        /// </summary>
        public static readonly List<type> SpecialTreatment = new List<type>
        {
            type.ColumnID,
            type.ColumnName,
            type.PlcConnectStatus,
            type.LineMode,
            type.LineStatus,
            type.SetPress,
            type.TestPress,
            type.fromFormationOrCap,
            type._stateOfTemperature,
            type.airPressure,
            type.temperatureL,
            type.temperatureR,
            type.ComeFrom,
            type.ReadHeatTemp1_6_1,
        };

        /// <summary>
        /// A status column's width in pixels: wider for codes and names.
        /// </summary>
        public static int Width(type t)
        {
            switch (t)
            {
                case type.TrayCode:
                case type.TrayCodeName:
                case type.Barcode:
                case type.BarcodeIPAdress:
                case type.ColumnName:
                case type.JNDCRTraycode:
                case type.KBTraySN:
                case type.ProductBoxID:
                case type.ProductionID:
                case type.resourceName:
                case type.show_pallet_code:
                case type.LineStatus:
                    return 140;
                default:
                    return 80;
            }
        }
    }

    public partial class Device
    {
        public partial class PlcStatus
        {
            /// <summary>
            /// The statuses the line PLC's words are named by (those GetPlcStatus reads).
            /// </summary>
            public static type[] StatusWords
            {
                get { return StatusWord.Keys.ToArray(); }
            }
        }
    }
}
