using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Whether a step's capacity counts into the cycle capacity statistics. A step without one
    /// (null) leaves the device's own choice; the number is what the protocol sends.
    /// </summary>
    public class CycleCapEnableType
    {
        public enum Type
        {
            Disable = 0,
            Enable = 1,
        }

        /// <summary>
        /// Every type, in the order of their numbers (the editor's list relies on it).
        /// </summary>
        public static readonly List<Type> AllType = new List<Type> { Type.Disable, Type.Enable };

        public Type T { get; set; }

        public static string Text(Type t)
        {
            return t == Type.Enable ? Resource.Resource.yes : Resource.Resource.no;
        }

        public override string ToString()
        {
            return Text(T);
        }
    }
}
