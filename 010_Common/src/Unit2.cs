namespace Common
{
    /// <summary>
    /// The display units the Plus line's custom step export writes its values in: voltage in V,
    /// current in A, capacity in mAh, energy in Wh, and times in ms.
    /// </summary>
    public static class Unit2
    {
        public const Unit.UnitIndex Volt = Unit.UnitIndex.V;

        public const Unit.UnitIndex Ampere = Unit.UnitIndex.A;

        public const Unit.UnitIndex mAh = Unit.UnitIndex.mAh;

        public const Unit.UnitIndex Wh = Unit.UnitIndex.WH;

        public const Unit.UnitIndex SecondMs = Unit.UnitIndex.ms;
    }
}
