namespace Common
{
    public partial class Unit
    {
        /// <summary>
        /// The units the Plus line's step export shows an aux sample's temperature and pressure
        /// in: degree C and kPa.
        /// </summary>
        public const UnitIndex Tempreture = UnitIndex.Temp;

        public const UnitIndex PressAbs = UnitIndex.KPa;
    }
}
