namespace Common.Cail
{
    /// <summary>
    /// The sets a calibration or an accuracy check runs when it does not run all of them: charge
    /// voltage, battery voltage, charge and discharge current, aux voltage and aux temperature.
    /// </summary>
    public class CaliTypeSelect
    {
        public bool bCV { get; set; } = true;

        public bool bDV { get; set; } = true;

        public bool bCC { get; set; } = true;

        public bool bDC { get; set; } = true;

        public bool bAuxDV { get; set; }

        public bool bAuxTemp { get; set; }
    }
}
