namespace Common.Ndc
{
    /// <summary>
    /// A record's absolute time as a data file holds it, field by field.
    /// </summary>
    public struct ATime_t
    {
        public ushort nYear;
        public byte btMonth;
        public byte btDay;
        public byte btHour;
        public byte btMinute;
        public byte btSecond;
    }
}
