namespace Common
{
    public partial class Step
    {
        /// <summary>
        /// How the step file gives its currents: from its rate mode and, in rate mode, a given
        /// specific capacity (per gram) or a C rate.
        /// </summary>
        public RateType RateTypee
        {
            get { return GetRateType(Unit.UnitIndex.mAh, RateMode, !string.IsNullOrEmpty(SpecificCap)); }
        }

    }
}
