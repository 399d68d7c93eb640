namespace Common
{
    /// <summary>
    /// One current band of a cycle IR protection: from CurrL to CurrH the IR value applies (base units).
    /// </summary>
    public class CycleIRCurrSectionItem
    {
        public float CurrL { get; set; }
        public float CurrH { get; set; }
        public float IR { get; set; }

        public override string ToString()
        {
            return CurrL + "-" + CurrH + ":" + IR;
        }
    }
}
