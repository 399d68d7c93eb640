namespace Common
{
    public partial class Step
    {
        /// <summary>
        /// A current of the steps (as kept, in base units) as a C rate of the step file's multiple
        /// capacity: current in A ÷ capacity in Ah, up to four decimals with trailing zeros
        /// removed (2.5 A of 5 Ah gives "0.5"). Empty when there is no current or no capacity.
        /// </summary>
        public string GetRate(string strCurr)
        {
            if (string.IsNullOrWhiteSpace(strCurr))
            {
                return string.Empty;
            }
            double cap = SystemUnit.ToDisplayValue(MultCap, Unit.UnitIndex.Ah);
            if (cap == 0)
            {
                return string.Empty;
            }
            double curr = SystemUnit.ToDisplayValue(strCurr, Unit.UnitIndex.A);
            return (curr / cap).ToString("f4").TrimEnd('0').TrimEnd('.');
        }
    }
}
