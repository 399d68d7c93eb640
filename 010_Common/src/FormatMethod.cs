namespace Common
{
    /// <summary>
    /// How an SMBus bit field is shown (BitRegister.nFormat), under the names the channel views
    /// use: BinaryCode is the binary format, which the small view does not show.
    /// </summary>
    public enum FormatMethod
    {
        BinaryCode = BitRegister.FormatType.Binary,
    }
}
