using System;

namespace Common
{
    public partial class DevType
    {
        /// <summary>
        /// A device of the plain 4S series: neither 9S nor Plus, below the special boards
        /// (Val_8Main8_DO on). Its board keeps protections by step only, so a step file's whole
        /// protection is merged into its steps before a start.
        /// </summary>
        public static bool Is4SNormal(type t)
        {
            return !Is9S(t) && !IsPlus(t) && (int)t < (int)type.Val_8Main8_DO;
        }
    }
}
