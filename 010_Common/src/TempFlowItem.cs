using System;

namespace Common
{
    /// <summary>
    /// One section of a temperature follow: between TempL and TempH (base unit) the chamber is set to
    /// a constant temperature (Const) or moves by a rate (Increment), following the auxiliary
    /// channel AuxID of DevID/UnitID/ChlID.
    /// </summary>
    public class TempFlowItem
    {
        public enum type
        {
            Const = 0,
            Increment = 1,
        }

        public float TempL { get; set; }
        public float TempH { get; set; }
        public type T { get; set; }
        public float Value { get; set; }
        public byte AuxID { get; set; }
        public byte DevID { get; set; }
        public byte UnitID { get; set; }
        public byte ChlID { get; set; }

        public static string Text(type t)
        {
            return t.ToString();
        }

        /// <summary>The type a text names (as Text writes it); unknown text gives Const.</summary>
        public static type TextToType(string text)
        {
            foreach (type t in Enum.GetValues(typeof(type)))
            {
                if (Text(t) == text)
                    return t;
            }
            return type.Const;
        }

        /// <summary>The unit of the set value: a temperature for Const, a temperature per minute for Increment.</summary>
        public static string UnitStr(type t)
        {
            string temp = Unit.GetUnit(Unit.UnitIndex.Temp);
            return t == type.Increment ? temp + "/min" : temp;
        }

        public override string ToString()
        {
            return TempL + "-" + TempH + "," + Text(T) + "," + Value + "," + DevID + "-" + UnitID + "-" + ChlID + "-" + AuxID;
        }
    }
}
