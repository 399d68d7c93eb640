using System;

namespace Common
{
    /// <summary>
    /// One condition of the N2 / 10PPM group protection (TelletiaPrtSafe's V1-V7, T1-T4, P1, P2,
    /// S1, FP and FT conditions): the values it compares, shown as its tip.
    /// </summary>
    public abstract class SecondGroupBase
    {
        /// <summary>
        /// The condition's values as its tip shows them ("name:value", in declared order).
        /// </summary>
        public abstract string ToolTip();
    }
}
