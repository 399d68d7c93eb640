namespace Common
{
    public partial class SystemUnit
    {
        /// <summary>
        /// The decimal places of the family unit u belongs to (as GetRadioStr(u) takes them).
        /// </summary>
        public int GetRadio(Unit.UnitIndex u, double currRange = 0)
        {
            return GetRadio(Unit.GetUnitType(u), currRange);
        }
    }
}
