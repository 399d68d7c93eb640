using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A user's own variable of a 9S step file: a name, a formula (its Description) and a
    /// default value, in one of the units a variable may have.
    /// </summary>
    public class VarCustom : VarBase
    {
        /// <summary>
        /// The units a user's variable may have: none, time, voltage, current, capacity, energy,
        /// power, resistance, temperature and percent.
        /// </summary>
        public static readonly List<Unit.UnitIndex> AllUnit = new List<Unit.UnitIndex>
        {
            (Unit.UnitIndex)0, (Unit.UnitIndex)3, (Unit.UnitIndex)4,
            (Unit.UnitIndex)18, (Unit.UnitIndex)19, (Unit.UnitIndex)34, (Unit.UnitIndex)35,
            (Unit.UnitIndex)50, (Unit.UnitIndex)51, (Unit.UnitIndex)66, (Unit.UnitIndex)67,
            (Unit.UnitIndex)83, (Unit.UnitIndex)84, (Unit.UnitIndex)99, (Unit.UnitIndex)100,
            (Unit.UnitIndex)113, (Unit.UnitIndex)0xFFF3,
        };

        public Unit.UnitIndex Unit { get; set; }

        public double DefaultValue { get; set; }
    }
}
