using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A value of a 9S step, by kind (voltage, current, rate, time ...). The kinds up to
    /// VoltLimitSectionVolt are the step's set values; a step with detailed settings (pulse,
    /// DCR, simulation) keeps them in one Object value.
    /// </summary>
    public class StepValueItem : StepValueItemBase
    {
        public StepValueItem()
        {
        }

        public StepValueItem(Type t)
        {
            T = t;
        }

        public StepValueItem.Type T { get; set; }

        public enum Type
        {
            Unknown = 0,
            Volt = 1,
            Curr = 2,
            CurrRate = 3,
            Power = 4,
            Res = 5,
            Time = 6,
            MaxSoCContinueTime = 7,
            VoltLimitBottom = 8,
            VoltLimitSectionTime = 9,
            VoltLimitSectionVolt = 10,
            CYCLE_TIME = 11,
            CYCLE_NUM = 12,
            AbortType = 13,
            Object = 14,
            record = 15,

            // the names other callers give the same kinds
            VOLT = Volt,
            volt = Volt,
            CURR = Curr,
            curr = Curr,
            RATE = CurrRate,
            CCRate = CurrRate,
        }

        public static string Text(Type t)
        {
            return t.ToString();
        }

        /// <summary>
        /// The Type a text shown by Text stands for; unknown text gives the first one.
        /// </summary>
        public static Type TextToType(string text)
        {
            Type t;
            if (!string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), false, out t))
                return t;
            return default(Type);
        }

        /// <summary>
        /// The kinds a step of stepType sets: a rest only its time; a voltage-held step its
        /// voltage and current limit; a current step its current (or rate) and voltage limit; a
        /// power or resistance step its power or resistance; a loop its count and start.
        /// </summary>
        public static List<Type> GetAllType(StepType.type stepType)
        {
            List<Type> list = new List<Type>();
            if (stepType == StepType.type.STLoop || stepType == StepType.type.Cycle || stepType == StepType.type.CYCLE)
            {
                list.Add(Type.CYCLE_NUM);
                list.Add(Type.CYCLE_TIME);
                return list;
            }
            if (stepType == StepType.type.Rest || stepType == StepType.type.REST || stepType == StepType.type.StepEnd
                || stepType == StepType.type.END || stepType == StepType.type.STIDLE)
                return list;
            list.Add(Type.Volt);
            list.Add(Type.Curr);
            list.Add(Type.CurrRate);
            list.Add(Type.Power);
            list.Add(Type.Res);
            list.Add(Type.MaxSoCContinueTime);
            list.Add(Type.VoltLimitBottom);
            list.Add(Type.VoltLimitSectionTime);
            list.Add(Type.VoltLimitSectionVolt);
            return list;
        }

        /// <summary>
        /// The unit family a kind's value is given in (none for rates, counts and settings).
        /// </summary>
        public static Unit.type GetUnit(Type t)
        {
            switch (t)
            {
                case Type.Volt:
                case Type.VoltLimitBottom:
                case Type.VoltLimitSectionVolt:
                    return (Unit.type)16;
                case Type.Curr:
                    return (Unit.type)32;
                case Type.Power:
                    return (Unit.type)80;
                case Type.Res:
                    return (Unit.type)96;
                case Type.Time:
                case Type.MaxSoCContinueTime:
                case Type.VoltLimitSectionTime:
                case Type.CYCLE_TIME:
                    return (Unit.type)0;
                default:
                    return (Unit.type)0xFFFF;
            }
        }

        public StepValueItem Clone()
        {
            StepValueItem item = (StepValueItem)MemberwiseClone();
            ParamValueBase p = Value as ParamValueBase;
            if (p != null)
                item.Value = p.Clone();
            return item;
        }

        /// <summary>
        /// The value as a list shows it: a variable by its name, a number in the unit SysUnit
        /// shows (with the unit), detailed settings as they show themselves.
        /// </summary>
        public override string ToString()
        {
            if (Value == null)
                return "";
            if (IsVar)
                return VarValue.VarName;
            if (Value is string || Value is ParamValueBase || Value is IConvertible)
            {
                Unit.type u = GetUnit(T);
                if (SysUnit == null || (int)u == 0xFFFF)
                    return ValueStr;
                return SysUnit.ToDisplayValueStr(ValueStr, u, CurrRange) + SysUnit.GetUnitStr(u);
            }
            return Value.ToString();
        }
    }
}
