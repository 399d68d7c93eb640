using System.Collections.Generic;

namespace Common
{
    public partial class Step
    {
        /// <summary>
        /// The units a battery mass may be given in (the battery mass dialog's list).
        /// </summary>
        public static readonly List<Unit.UnitIndex> AllBatteryMassUnit = new List<Unit.UnitIndex>
        {
            Unit.UnitIndex.kg, Unit.UnitIndex.g, Unit.UnitIndex.mg,
        };

        /// <summary>
        /// Whether the steps give their current per mass of active material (specific capacity)
        /// rather than as a current or a C rate.
        /// </summary>
        public static bool IsSpecificCap(RateType t)
        {
            return t == RateType.SpecificCap_A || t == RateType.SpecificCap_g;
        }

        /// <summary>
        /// The unit the battery mass of a rate type is kept in: grams (a mass given in another
        /// mass unit gives the same rate type, GetRateType, so it is kept in grams).
        /// </summary>
        public static Unit.UnitIndex GetBatteryMassUnit(RateType t)
        {
            return Unit.UnitIndex.g;
        }
    }
}
