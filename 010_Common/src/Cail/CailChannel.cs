namespace Common.Cail
{
    /// <summary>
    /// What the relay reports of a calibration channel: whether a device test occupies it.
    /// </summary>
    public class CailChannel
    {
        public bool IsOccupy { get; set; }
    }
}
