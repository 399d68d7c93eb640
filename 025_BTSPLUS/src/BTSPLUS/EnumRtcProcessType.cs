namespace BTSPLUS
{
    /// <summary>
    /// What a TPacketRtc asks of the middle machine's real-time clock (ProcessType).
    /// </summary>
    public enum EnumRtcProcessType
    {
        RTC_PROCESS_GET_TIME = 0,
        RTC_PROCESS_SET_TIME = 1,
    }
}
