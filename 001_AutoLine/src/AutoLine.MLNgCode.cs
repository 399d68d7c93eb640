namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// A cell's result in the ML sorting upload (stored as an int: 0 = OK).
        /// </summary>
        public enum MLNgCode
        {
            OK = 0,
            无NG = OK,
            notIitiated,
            NotCharging,
            NotDischarging,
            CapacityNotStandard,
            RestNG,
            StepNG,
            GetStepNG,
            VolNG,
            TimeNG,
        }
    }
}
