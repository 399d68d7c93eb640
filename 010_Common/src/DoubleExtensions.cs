namespace Common
{
    /// <summary>
    /// A value read back in base units, made a whole number the way BTS does it (nearest, halves
    /// away from zero, held to the range of the type).
    /// </summary>
    public static class DoubleExtensions
    {
        public static int ToInt32(this double value)
        {
            return BTS.ToInt32(value);
        }

        public static uint ToUInt32(this double value)
        {
            return BTS.ToUInt32(value);
        }

        /// <summary>
        /// The value (in base units) in the unit given, as SystemUnit shows it.
        /// </summary>
        public static double ToDisplayValue(this double value, Unit.UnitIndex u)
        {
            return SystemUnit.ToDisplayValue(value, u);
        }

        public static double ToDisplayValue(this float value, Unit.UnitIndex u)
        {
            return SystemUnit.ToDisplayValue(value, u);
        }

        /// <summary>
        /// A value in the unit given back to the base value (Unit.ToBase).
        /// </summary>
        public static double ToBaseValue(this double value, Unit.UnitIndex u)
        {
            return Unit.ToBase(value, u);
        }
    }
}
