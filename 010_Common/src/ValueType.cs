using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// The value types of a user variable (VarWnd, VarMangerWnd, var). Only types numbered 1 or
    /// above go through the formula check.
    /// </summary>
    public class ValueType
    {
        public enum Type
        {
            Invalid = 0,
            STRING = 1,
            NUMBER = 2,
            INT = 3,
            Float = 4,
            Date = 5,
            String16 = 6,
            String32 = 7,
            String64 = 8,
        }

        /// <summary>Every type, in number order, as the type lists show them.</summary>
        public static readonly List<Type> AllType = ((Type[])Enum.GetValues(typeof(Type))).ToList();

        public static string Text(Type t)
        {
            return t.ToString();
        }
    }
}
