using System.Collections.Generic;

namespace Common
{
    public partial class ChlType
    {
        /// <summary>No channel (a cell of the channel view that holds none): a value no channel carries.</summary>
        public const type Invalid = (type)int.MaxValue;

        /// <summary>A separator cell of the channel view, not a channel.</summary>
        public const type DIVISION = type.DIVISION;

        public const type K2Standard = type.K2Standard;

        public const type K4Standard = type.K4Standard;

        public const type T8F2 = type.T8F2;

        public const type Custom = type.Custom;

        /// <summary>
        /// The aux channel type of a protocol data type (BTSPLUS.TDataType number: 2 aux voltage,
        /// 3 aux temperature, 4 aux current, 5-7 multi voltage/temperature/current, 8 clamp
        /// temperature, 9 clamp pressure, 10 clamp air pressure, 11 leader and 12 red
        /// temperature, 17 bar; +1000 the external twin).
        /// </summary>
        static type Aux(int dataType)
        {
            return (type)((int)AI + dataType);
        }

        static List<type> AuxOf(type named, params int[] dataTypes)
        {
            List<type> list = new List<type>();
            if (named != type.none)
            {
                list.Add(named);
            }
            foreach (int d in dataTypes)
            {
                list.Add(Aux(d));
                list.Add(Aux(d + 1000));
            }
            return list;
        }

        /// <summary>The aux channel types that measure a voltage.</summary>
        public static readonly List<type> VoltAuxType = AuxOf(type.STEPCHLTYPE_SUB_VOLT, 2, 5);

        /// <summary>... a temperature.</summary>
        public static readonly List<type> TempAuxType = AuxOf(type.STEPCHLTYPE_SUB_TEMP, 3, 6, 11, 12);

        /// <summary>... a current.</summary>
        public static readonly List<type> CurrAuxType = AuxOf(type.P_CURRENT, 4, 7);

        /// <summary>... the temperature of a fixture (clamp).</summary>
        public static readonly List<type> FixTempAuxType = AuxOf(type.FixTemp, 8);

        /// <summary>... a pressure (clamp pressure, bar).</summary>
        public static readonly List<type> PressureAuxType = AuxOf(type.PressureTrans, 9, 17);

        /// <summary>... an air pressure.</summary>
        public static readonly List<type> AirPressureAuxType = AuxOf(type.AirPressure, 10);

        /// <summary>... a fire (safety) temperature.</summary>
        public static readonly List<type> FireTemAuxType = AuxOf(type.SafefyTempAux);

        /// <summary>
        /// The unit family an aux channel type's values are in (Unit.type.None when it has none).
        /// </summary>
        public static Unit.type UnitType(type t)
        {
            if (VoltAuxType.Contains(t))
            {
                return Unit.type.Volt;
            }
            if (CurrAuxType.Contains(t))
            {
                return Unit.type.Current;
            }
            if (TempAuxType.Contains(t) || FixTempAuxType.Contains(t) || FireTemAuxType.Contains(t))
            {
                return Unit.type.Temp;
            }
            if (PressureAuxType.Contains(t) || AirPressureAuxType.Contains(t))
            {
                return Unit.type.Pa;
            }
            return Unit.type.None;
        }
    }
}
