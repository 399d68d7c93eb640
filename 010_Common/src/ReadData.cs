namespace Common
{
    /// <summary>
    /// Read settings of an SMBus register.
    /// </summary>
    public class ReadData : DataProcess
    {
        public uint Len { get; set; }
    }
}
