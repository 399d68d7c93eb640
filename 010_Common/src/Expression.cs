using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The variables a step expression or a set condition names (ConditionStep.GlobleVarUserID and
    /// ISGlobleVarID): global and local variables of each value kind. The number is what the
    /// protocol sends (TProtoStepCondition.GlobalUserID / GlobalVarID).
    /// </summary>
    public class Expression
    {
        public enum ValueType
        {
            InvalidValue = 0,
            全局布尔型 = 1,
            全局整型 = 2,
            全局浮点型 = 3,
            全局字符串 = 4,
            局部布尔型 = 5,
            局部整型 = 6,
            局部浮点型 = 7,
            局部字符串 = 8,
            全局绑定路径布尔型 = 9,
        }

        /// <summary>
        /// The variable kinds an expression editor lists (all but InvalidValue).
        /// </summary>
        public static readonly List<ValueType> DefaultValue = new List<ValueType>
        {
            ValueType.全局布尔型, ValueType.全局整型, ValueType.全局浮点型, ValueType.全局字符串,
            ValueType.局部布尔型, ValueType.局部整型, ValueType.局部浮点型, ValueType.局部字符串,
            ValueType.全局绑定路径布尔型,
        };

        /// <summary>
        /// The name a variable kind is written by in expressions and shown by.
        /// </summary>
        public static string Key(ValueType t)
        {
            return t.ToString();
        }

        /// <summary>
        /// The kind a name given by Key stands for; an unknown name gives InvalidValue.
        /// </summary>
        public static ValueType KeyToType(string key)
        {
            ValueType t;
            if (!string.IsNullOrWhiteSpace(key) && Enum.TryParse(key.Trim(), false, out t) && Enum.IsDefined(typeof(ValueType), t))
            {
                return t;
            }
            return ValueType.InvalidValue;
        }

        public static string Text(ValueType t)
        {
            return Key(t);
        }

        /// <summary>
        /// Variables carry no unit of their own.
        /// </summary>
        public static Unit.UnitIndex Unit(ValueType t)
        {
            return Common.Unit.UnitIndex.无单位;
        }
    }
}
