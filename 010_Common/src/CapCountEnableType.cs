using System;
using System.Collections.Generic;
using Common.Resource;

namespace Common
{
    /// <summary>
    /// The enable type of a step's capacity-count statistics (a protection cell's value; sent to the device as
    /// its number). No type at all is a null reference, not a member of Type.
    /// </summary>
    public class CapCountEnableType
    {
        public enum Type
        {
            Close = 0,
            Open = 1,
        }

        public Type T { get; set; }

        /// <summary>
        /// Every type, in the order of their values from 0 (the pick window relies on it).
        /// </summary>
        public static List<Type> AllType
        {
            get { return new List<Type>((Type[])Enum.GetValues(typeof(Type))); }
        }

        public static string Text(Type t)
        {
            switch (t)
            {
                case Type.Open:
                    return Resource.Resource.Open;
                default:
                    return Resource.Resource.close;
            }
        }

        public override string ToString()
        {
            return Text(T);
        }
    }
}
