namespace BTSPLUS
{
    /// <summary>
    /// The real-time clock chip a TPacketRtc addresses (RtcType).
    /// </summary>
    public enum EnumRtcType
    {
        RTC_TYPE_SYSTEM = 0,
        RTC_TYPE_DS1307 = 1,
    }
}
