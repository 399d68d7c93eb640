namespace Common
{
    /// <summary>
    /// The last record of a step, as the OK/NG judgement reads it: voltage, current and capacity in
    /// display units (capacity 0 on steps that neither charge nor discharge).
    /// </summary>
    public class JudgeResultData
    {
        public JudgeResultData(double volt, double curr, double cap)
        {
            dVolt = volt;
            dCurr = curr;
            dCap = cap;
        }

        public double dVolt { get; set; }

        public double dCurr { get; set; }

        public double dCap { get; set; }
    }
}
