namespace AutoLine
{
    /// <summary>
    /// Status of a channel as the WX pretest records it: AutoLine.OnPlcDataDispatch casts the int that
    /// ReadPretestFailureInfo reads per channel (from the PreReverseVolNG / PreResultVolNG records)
    /// straight to this type and shows it through WxStatusTypeToString. No file names its values,
    /// so it declares none; a value is shown by its number.
    /// </summary>
    public enum WxStatusType
    {
    }
}
