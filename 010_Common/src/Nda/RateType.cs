namespace Common.Nda
{
    /// <summary>
    /// How a rate value (a share of a whole) is shown.
    /// </summary>
    public enum RateType
    {
        Percent = 0,
    }
}
